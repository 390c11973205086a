// Stand-in for NGUI's UILabel (the NGUI interface library can't be had here): a text.
public class UILabel : UIWidget
{
	public string text = string.Empty;
}
