// SKELETON: the start, written by its issue.
System.Console.WriteLine("not yet");
