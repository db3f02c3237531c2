namespace form2 {
	// SubForm.7.cs imports this namespace; a namespace exists for other files only with a type in it
	internal static class Marker { }
}
