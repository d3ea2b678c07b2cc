/// <summary>
/// Coroutine instruction contract: IsCompleted reports whether the instruction has finished.
/// </summary>
public interface ICoroutineInstruction
{
	bool IsCompleted();
}
