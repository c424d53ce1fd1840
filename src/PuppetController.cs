/*
 * Base for objects that drive a Puppet through commands. Constructor reads the puppet from the
 * hashtable. SendCommand forwards a command only when it differs from the last one and counts
 * repeats otherwise.
 */
using UnityEngine;
using System.Collections;

public class PuppetController : UpdateableObject
{

    protected Puppet mPuppet;
    
    protected string LAST_COMMAND = "LastCommand";
    protected int LAST_COMMANDLENGTH;

    public override void Constructor(System.Collections.Hashtable aObject)
    {
        base.Constructor(aObject);
        // The hashtable must hold a Puppet under "puppet"; SendCommand calls it without a null
        // check.
        mPuppet = (Puppet)aObject["puppet"];
    }

    public override void Execute(int aStep)
    {

    }

    protected void SendCommand(string aCommand)
    {

        // LAST_COMMAND starts as "LastCommand", so the first real command is always forwarded.
        // Sending "jump" three times forwards it once and leaves LAST_COMMANDLENGTH at 2.
        if (LAST_COMMAND != aCommand)
        {
            //wipe the history...
            LAST_COMMANDLENGTH = 0;
            LAST_COMMAND = aCommand;
            mPuppet.Command(aCommand);
        }
        else
        {
            LAST_COMMANDLENGTH++;
        }

    }

}
