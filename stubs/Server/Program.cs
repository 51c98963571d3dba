// SKELETON: the back-end stand-in, written by its issue.
var app = WebApplication.CreateBuilder(args).Build();
app.Run();
