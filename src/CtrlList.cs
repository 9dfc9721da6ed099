namespace PELDEBEX.Client.Main.Preference
{}
