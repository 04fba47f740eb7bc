/// <summary>
/// The store publisher accounts whose games "More fun" lists. The name is the store's publisher
/// name. The one here is a placeholder; the real account names are not part of this code.
/// </summary>
public enum AccountName
{
	PublisherAccount
}
