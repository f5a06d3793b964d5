namespace QA.Core
{
	/// <summary>
	/// Maps input data to the model a caller needs.
	/// </summary>
	public interface IMapper
	{
		object Map(object Data);
	}
}
