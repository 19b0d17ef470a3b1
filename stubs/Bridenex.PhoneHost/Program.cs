// Start program for the phone host stand-in: sets it up, starts the app and prints the page it
// shows. The application properties are kept in the BRIDENEX_DATA folder (default "data").
using System;
using Bridenex.Host;
using Xamarin.Forms;

var host = new PhoneHost(Environment.GetEnvironmentVariable("BRIDENEX_DATA") ?? "data");
var app = host.Launch();
var page = ((NavigationPage)app.MainPage).CurrentPage;
Console.WriteLine(page.GetType().Name + ": " + page.Title);
