// Simulated IO card driver, a stand-in for a real card's DLL: there is no hardware, so it
// connects and resets at once and its points are the card's own lists.
namespace SimCard
{
    public class SimCard : XIOCard.XIOCard
    {
        public override bool Init()
        {
            return true;
        }

        public override bool Reset()
        {
            return true;
        }

        public override void Close()
        {
        }

        public override string[] GetSupportType()
        {
            return new string[] { "SimDI16", "SimDO16" };
        }
    }
}
