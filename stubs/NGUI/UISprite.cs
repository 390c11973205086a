// Stand-in for NGUI's UISprite (the NGUI interface library can't be had here).
public class UISprite : UIWidget
{
}
