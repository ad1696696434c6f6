namespace AutomateRecurringEntries
{
  /// <summary>
  /// Sequential numbers view. EmailId reads IDX_NEXTSEQUEN for key 1 and writes it back
  /// incremented.
  /// </summary>
  public class CSSEQN
  {
    public const string ROTOID = "CS0020";  //  Sequential Numbers
    // Key Number definitions
    public const short KEY1 = 0; //Key
    // Field Number definitions
    public const int IDX_KEYFIELD= 1;
    public const int IDX_NEXTSEQUEN = 2;
  }
}
