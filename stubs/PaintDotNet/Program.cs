// Stand-in for the image editor: only its PaintDotNet.exe and the file version on it.
static class Program
{
	static void Main()
	{
	}
}
