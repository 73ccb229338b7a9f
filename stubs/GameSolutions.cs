// Stand-in for the namespace GameSolutions of an outside kit (not here): InGame.cs imports it and
// uses nothing from it, so it is empty.
namespace GameSolutions { }
