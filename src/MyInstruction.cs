/// <summary>
/// Declares MyInstruction, a class with no fields or methods.
/// </summary>
public class MyInstruction
{
}
