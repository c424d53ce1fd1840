/*
 * Holds the command strings that Puppet handles itself: blank and reset.
 */
using UnityEngine;

public class PuppetCommands:BaseScriptable{

	public const string COMMAND_BLANK ="blank";
	public const string COMMAND_RESETSTATE = "resetState";

}
