/// <summary>
/// Plain holder for a currency change: two ints for amount and total, and four strings for currency
/// name, reason, gain channel type and trade number. Properties copy values straight in and out
/// with no checks, so negative numbers and null strings are kept as given.
/// </summary>
public class VirtualCurrencyRewardInfo
{
    private int amount;
    private string currencyName;
    private int currencyTotal;
    private string reason;
    private string gainChannelType;
    private string gameTradeNo;
    /// <summary>
    /// Amount and CurrencyTotal are set independently; nothing here keeps the total consistent with
    /// the amount.
    /// </summary>
    public int Amount
    {
        get
        {
            return amount;
        }
        set
        {
            amount = value;
        }
    }
    public string CurrencyName
    {
        get
        {
            return currencyName;
        }
        set
        {
            currencyName = value;
        }
    }
    public int CurrencyTotal
    {
        get
        {
            return currencyTotal;
        }
        set
        {
            currencyTotal = value;
        }
    }
    public string Reason
    {
        get
        {
            return reason;
        }
        set
        {
            reason = value;
        }
    }
    public string GainChannelType
    {
        get
        {
            return gainChannelType;
        }
        set
        {
            gainChannelType = value;
        }
    }
    public string GameTradeNo
    {
        get
        {
            return gameTradeNo;
        }
        set
        {
            gameTradeNo = value;
        }
    }
}
