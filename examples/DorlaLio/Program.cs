/*
 * Runs each DisplayControl command with 0, then sets and prints a Volume's values and sends a
 * ThroughCommand a raw string.
 */
using System;
using Com.Lorvolin.Avc.Vsbd.Displaycontrollibrary;

var display = new DisplayControl();
display.SetPowerOn(0);
display.SetPowerOff(0);
display.SetReboot(0);

var volume = new Volume();
volume.SetSetData(20);
volume.Param1 = 5;
Console.WriteLine($"Param1 {volume.Param1}, Request {volume.Request}, ThreadId {volume.ThreadId}, reply {volume.ReplyString(new byte[] { 1, 2 })}");

new ThroughCommand().SetSetData("raw");
