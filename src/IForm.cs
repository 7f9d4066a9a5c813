namespace SkladovaEvidence
{
    /// <summary>
    /// Okno, které hlavní formulář při ukončení programu zavírá
    /// </summary>
    interface IForm
    {
        // false - okno nelze právě ukončit (např. probíhá nahrávání)
        bool LzeUkoncit { get; }

        // true - okno se při zavírání opravdu zavře, jinak se jen skryje
        bool Konec { set; }
    }
}
