/*
 * Contract for a single password check that returns a boolean result.
 */
namespace TordaTor.Common
{
	public interface ILoginValidator
	{
		bool CheckPassword(string password);
	}
}
