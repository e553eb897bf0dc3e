using App;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    public sealed class SplashForm : Form
    {
		private Timer timer;

		private System.ComponentModel.IContainer components = null;

		public SplashForm()
		{
			InitializeComponent();
		}

		private void OnTimerTick(object sender, EventArgs e)
		{
			InstanceHolder0682.Invoke(this);
		}

		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on explicit disposal, never from the finalizer.
			if (disposing && components != null)
			{
				InstanceHolder36.Call(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires a 3000 ms timer to OnTimerTick and lays out a borderless 520×360 form centred on
		/// screen.
		/// </summary>
		private void InitializeComponent()
        {
			components = InstanceHolder130.Invoke();
			timer = SharedInstanceHolder057.Invoke(components);
			InstanceHolder0103.Invoke(this);
			SharedInstanceHolder087.Call(timer, true);
			InstanceHolder0492.Call(timer, 3000);
			InstanceHolder092.Call(timer, new EventHandler(OnTimerTick));
			InstanceHolder0142.Invoke(this, new SizeF(6f, 13f));
			SharedInstanceHolder133.Invoke(this, AutoScaleMode.Font);
			InstanceHolder104.Call(this, InstanceHolder1322.Invoke());
			InstanceHolder1162.Call(this, InstanceHolder105.Invoke());
			InstanceHolder0092.Call(this, ImageLayout.Stretch);
			SharedInstanceHolder010.Invoke(this, new Size(520, 360));
			InstanceHolder088.Invoke(this, false);
			InstanceHolder0992.Invoke(this, FormBorderStyle.None);
			InstanceHolder089.Invoke(this, false);
			InstanceHolder0662.Invoke(this, false);
			InstanceHolder097.Invoke(this, StringTable.ReadStringAt(19415));
			InstanceHolder26.Invoke(this, false);
			InstanceHolder1402.Invoke(this, false);
			SharedInstanceHolder036.Invoke(this, FormStartPosition.CenterScreen);
			InstanceHolder15.Invoke(this, StringTable.ReadStringAt(19440));
			InstanceHolder0223.Call(this, StringTable.ReadStringAt(19415));
			SharedInstanceHolder061.Invoke(this, false);
		}
    }
}
