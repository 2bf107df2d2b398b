// Does the Android host's part and no more: creates the application and calls OnCreate, starts the
// launcher activity (with a VIEW intent when a deep link is given), runs the main looper until
// idle (no work for a second, so that content from the network has arrived), and prints the
// screen.
using System;
using System.Linq;
using AndroidHost;

Device.IdleTimeout = TimeSpan.FromSeconds(1);
Device.RegisterApp(typeof(App.MainApplication).Assembly, typeof(Shared.Android.Resource));
Device.StartApplication();
Device.Launch(args.FirstOrDefault());
Device.RunUntilIdle();
Console.WriteLine(Device.PrintScreen());
