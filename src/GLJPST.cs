using System.Linq;

namespace AutomateRecurringEntries
{
  /// <summary>
  /// Field numbers and option values for the GL create posting batches view.
  /// </summary>
  public class GLJPST
  {
    public const string ROTOID = "GL0030";  //  Create Posting Batches
    // Field Number definitions
    public const int IDX_ALLBTCHSW = 1; //Posting Method
    public const int IDX_PROVPOSTSW = 2; //Posting Mode
    /// <summary>
    /// A batch range applies only when IDX_ALLBTCHSW is ALLBTCHSW_PostByBatchRange.
    /// </summary>
    public const int IDX_BATCHIDFR = 3; //Posting Batches IDs from
    public const int IDX_BATCHIDTO = 4; //Posting Batches IDs from
    public const int IDX_ERRBTCHSW = 5; //Create Error Batch
    //Posting Method fields
    public const short ALLBTCHSW_PostByBatchRange = 0; //By Batch ID range specified below
    //Posting Mode
    public const short PROVPOSTSW_Actual = 0; //Actual
    /// <summary>
    /// Posting mode is 0 for actual posting and 1 for provisional posting.
    /// </summary>
    public const short PROVPOSTSW_Provisional = 1; //Provisional
    //Create Error Batch
    public const short ERRBTCHSW_NoErrorBatchCreated = 0; //No error batch created for Clients
    public const short ERRBTCHSW_ErrorBatchCreated = 1; //Error batch will be created for Clients
  }
}
