/*
 * Launches Windows Installer to uninstall one product by its product code, then exits.
 */
using System;
using System.Diagnostics;

namespace uninst
{
class AppMain {

[STAThread]
static void Main(string[] args)
{
  Process p = null;

  try
  {
    p = Process.Start( "msiexec.exe", "/x {3DF1F941-1D32-4429-9543-1283AAC10101}" );
    // Close frees the process handle without waiting, so the uninstall keeps running.
    p.Close();
  }
  catch {}
}

}

} // namespace
/* EOF */
