/*
 * Two string getters for base addresses, plus the tab choice LorveVoTabs switches on.
 */
namespace LorveVo
{
    public interface IBaseMiteniaUrl
    {
        string Get();
    }

    public interface IBaseMobileUrl
    {
        string Get();
    }

    public enum LorveVoTab
    {
        None,
		Mobile,
		Mitenia
    }
}
