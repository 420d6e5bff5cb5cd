/*
 * Returns a printer object by name with fixed values. The name is ignored, the text properties
 * return null, every status flag is false except IsInError, SystemStatus reports ERROR, and
 * Dispose does nothing.
 */
using System;

namespace FENLEVIA.Common.Utils {
  public static class PrinterUtils {

    public static Printer GetPrinter(string printerName) => new Printer(printerName);
  }


  public class Printer : IDisposable {

    internal Printer(string printerName) {
    }

    public string FullName => null;

    public string ShareName => null;

    public string Description => null;

    public bool HasPaperProblem => false;

    public bool IsManualFeedRequired => false;

    public bool IsOutOfPaper => false;

    /// <summary>
    /// This is the only flag that is true, which matches the ERROR system status, so callers that
    /// check either one see the printer as failed.
    /// </summary>
    public bool IsInError => true;

    public bool IsPendingDeletion => false;

    public bool IsOffline => false;

    public bool IsPaperJammed => false;

    public bool IsIOActive => false;

    public bool IsNotAvailable => false;

    public bool IsPrinting => false;

    public bool IsOutputBinFull => false;

    public bool IsPaused => false;

    public bool IsWaiting => false;

    public bool IsProcessing => false;

    public bool IsInitializing => false;

    public bool IsWarmingUp => false;

    public bool IsTonerLow => false;

    public bool IsBusy => false;

    public bool IsShared => false;

    public PrinterSystemStatus SystemStatus => PrinterSystemStatus.ERROR;

    public void Dispose() {
    }
  }
}
