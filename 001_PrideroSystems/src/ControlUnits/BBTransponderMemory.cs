/*
 * Transponder memory preset for the BlueBus variant. The constructor turns the BlueBus flag on and
 * picks default functions for both channels.
 */
namespace Pridero.Systems.ControlUnits
{
    public class BBTransponderMemory : TransponderMemory
    {
        public BBTransponderMemory(int banksNumber, int size)
            : base(banksNumber,size)
        {
            IsBluebusVersion = true;
            Channel1FunctionBB = MoonMemory.ChannelFunctionBlueBus.PP;
            Channel2FunctionBB = MoonMemory.ChannelFunctionBlueBus.PartialOpen;
        }

        public override bool New()
        {
            // The flag is set again only when base.New returns true; on false it is left as
            // base.New left it.
            bool retValue = base.New();
            if ( retValue == true )
            {
                IsBluebusVersion = true;
            }
            return retValue;
        }
    }
}
