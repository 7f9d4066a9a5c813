namespace SkladovaEvidence {
  enum EnZakaznici { fyzOsoby, pravOsoby }

  // Zákazníci jednoho druhu: formulář dodavatelů nad tabulkou tzakaznici
  class Zakaznici:Dodavatele {
    public Zakaznici(Util pUtil,EnZakaznici pOsoby):base(pUtil) {
      sTabulka="tzakaznici";
      sOsoba=(pOsoby==EnZakaznici.fyzOsoby) ? "F" : "P";
      Name=(pOsoby==EnZakaznici.fyzOsoby) ? "FyzOsoby" : "PravOsoby";
    }
  }
}
