// Namespaces the gallery parts import that hold nothing they use.
namespace JumpingDots.Droid.Helper { }
