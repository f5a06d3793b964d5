namespace QA.Model
{
	/// <summary>
	/// One validation rule of a rules file.
	/// </summary>
	public class ValidationRuleItem
	{
	}
}
