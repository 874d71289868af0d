/*
 * Entry point: runs Form1 on a single-threaded apartment thread, as WinForms requires.
 */
using System;
using System.Windows.Forms;

namespace Rentator.Stepper.UI
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}
	}
}
