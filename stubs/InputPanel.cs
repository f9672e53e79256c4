// Stand-in for the device's soft keyboard (Microsoft.WindowsCE.Forms.InputPanel on Windows Mobile).
// A desktop has a real keyboard, so there is no panel to show: Enabled only keeps what was set.
namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel
	{
		public bool Enabled { get; set; }
	}
}
