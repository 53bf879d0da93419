using System;
using UnityEngine.InputSystem;

// Four integers (map, control, binding, priority) are packed; one integer is read as a packed value.
var index = args.Length == 1
    ? InputActionStateMonitorIndex.FromPacked(long.Parse(args[0]))
    : InputActionStateMonitorIndex.Create(int.Parse(args[0]), int.Parse(args[1]), int.Parse(args[2]), int.Parse(args[3]));
Console.WriteLine($"packed {index.Packed}");
Console.WriteLine($"map {index.MapIndex}");
Console.WriteLine($"control {index.ControlIndex}");
Console.WriteLine($"binding {index.BindingIndex}");
Console.WriteLine($"priority {index.Priority}");
