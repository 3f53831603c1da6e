/*
 * Starts the test bench by running mainForm's message loop with visual styles.
 */
using System;
using System.Windows.Forms;

namespace ZalbeVikTest
{
  public class Program
  {
    [STAThreadAttribute()]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.DoEvents();
      Application.Run(new mainForm());
    }

  }
}
