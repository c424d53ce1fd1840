/*
 * Puppet controller that now and then sends one configured move and otherwise sends blank.
 */
using UnityEngine;

public class SingleMovePuppetController : PuppetController
{


    public string theMove;

    public override void Execute(int aStep)
    {

        // Random.Range with integers excludes 100, so only a roll of 99 passes, a 1 in 100 chance
        // per step.
        if (Random.Range(0, 100) > 98)
        {
            SendCommand(theMove);
        }
        else
        {
            SendCommand(PuppetCommands.COMMAND_BLANK);
        }



    }


}
