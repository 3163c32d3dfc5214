/*
 * Prints each frame's name, GetUVs and GetUVsInverseHorizontal output, opening args[0] or "demo".
 */
#:project ../src/MyOpen.csproj

foreach (PackedFrame frame in MyOpen.Open(args.Length > 0 ? args[0] : "demo").Values)
	Console.WriteLine(frame.name + " " + string.Join(" ", MyOpen.GetUVs(frame)) + " " + string.Join(" ", MyOpen.GetUVsInverseHorizontal(frame)));
