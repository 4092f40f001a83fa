// The start of the phone stand-in: dotnet run --project stubs/Phone [-- --device DIR --screen WxH],
// then one command a line on standard input.
using System;
using SelroVan.Phone;

string device = "device";
double width = 480, height = 800;
for (int i = 0; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--device") device = args[i + 1];
    if (args[i] == "--screen")
    {
        string[] size = args[i + 1].Split('x');
        width = double.Parse(size[0]);
        height = double.Parse(size[1]);
    }
}

using var phone = new Phone(device, width, height, Console.Out);
phone.Start();
Console.Write(phone.Do("show"));
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    if (line.Trim() == "") continue;
    Console.WriteLine("> " + line);
    Console.Write(phone.Do(line));
}
