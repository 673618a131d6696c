/*
 * A job record of the data model, typed "Job".
 */
namespace MelviDex
{
  public class SMJob : GenericObject
  {
    public override string Type { get { return "Job"; } }

    public SMJob(GenericData AMaster) : base(AMaster) { }
  }
}
