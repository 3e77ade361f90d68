// The host (the player) steps what the stand-ins queue: the scene, coroutines, tweens and input.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Host")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
