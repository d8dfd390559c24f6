/*
 * Runs the dispatcher through a sequence: two "hit" callbacks fire, removing onHit leaves only the
 * logger, and CleanEvent leaves none.
 */
#:project ../src/UEventDispathcer.csproj
using System;
using UEventDispathcer;

var dispathcer = new EventDispathcer();
// Stored in a variable so the identical delegate can be handed to RemoveEventlistenner later.
EventListener.EventListenerDelegate onHit = e => Console.WriteLine($"onHit: {e.eventName} param={e.eventParam} target={e.eventTarget}");
dispathcer.AddEventListener("hit", onHit);
dispathcer.AddEventListener("hit", e => Console.WriteLine($"logger: {e.eventName} param={e.eventParam}"));
dispathcer.CallEvent(new EventArg("hit", 42), "player");

dispathcer.RemoveEventlistenner("hit", onHit);
dispathcer.CallEvent(new EventArg("hit", 7), "player");

dispathcer.CleanEvent("hit");
dispathcer.CallEvent(new EventArg("hit", 0), "player");
Console.WriteLine("after CleanEvent no callback runs");
