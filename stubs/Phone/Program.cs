// Stand-in for the phone: starts the app headless. See the README.
System.Console.WriteLine("Phone");
