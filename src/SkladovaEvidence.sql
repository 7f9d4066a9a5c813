-- Databáze programu SkladovaEvidence (PostgreSQL)
-- Načte ji stubs/init-db.sh do nové databáze.

-- uživatelé; HESLO je výstup util.Sifr
create table tuzivatele (
  ID serial primary key,
  LOGIN varchar not null default '',
  LOGINUPPER varchar not null default '',
  HESLO varchar not null default '',
  TITULPREDJM varchar not null default '',
  PRIJMENI varchar not null default '',
  JMENO varchar not null default '',
  TITULZAJM varchar not null default '',
  B_ADMIN char(1) not null default 'N',
  B_STANICE char(1) not null default 'N',
  KDOZMENIL varchar not null default '',
  KDYZMENIL timestamp
);

-- log, který zapisuje util.PisLog
create table tlog (
  ID serial primary key,
  CAS timestamp not null default localtimestamp,
  IPADRESA varchar not null default '',
  UZIVATEL varchar not null default '',
  POCITAC varchar not null default '',
  TYP char(1) not null default '',
  TEXT varchar not null default ''
);

-- zboží
create table tzbozi (
  ID serial primary key,
  NAZEV varchar not null default '',
  POPIS varchar not null default '',
  CENA int not null default 0,
  MNOZSTVI int not null default 0,
  DODAVATEL varchar not null default '',
  B_ZRUS char(1) not null default 'N',
  KDOZMENIL varchar not null default '',
  KDYZMENIL timestamp
);

-- historie zboží: původní podoba každé změněné věty a zrušené zboží
create table tzbozihis (like tzbozi);

create function tzbozi_historie() returns trigger as $$
begin
  insert into tzbozihis select old.*;
  if new.b_zrus = 'A' then
    insert into tzbozihis select new.*;
    delete from tzbozi where id = new.id;
  end if;
  return null;
end $$ language plpgsql;

create trigger tzbozi_historie after update on tzbozi for each row execute function tzbozi_historie();

-- příjmy a výdeje zboží
create table tprijem (
  ID serial primary key,
  DODAVATEL varchar not null default '',
  PRIJEM varchar not null default '',
  KDOZMENIL varchar not null default '',
  KDYZMENIL timestamp
);

create table tvydej (
  ID serial primary key,
  ZAKAZNIK varchar not null default '',
  VYDEJ varchar not null default '',
  KDOZMENIL varchar not null default '',
  KDYZMENIL timestamp
);

-- dodavatelé a zákazníci (OSOBA 'F' fyzická, 'P' právnická)
create table tdodavatele (
  ID serial primary key,
  NAZEV varchar not null default '',
  ICO varchar not null default '',
  DIC varchar not null default '',
  PRIJMENI varchar not null default '',
  JMENO varchar not null default '',
  ULICE varchar not null default '',
  MESTO varchar not null default '',
  PSC int,
  TELEFON int,
  EMAIL varchar not null default '',
  KDOZMENIL varchar not null default '',
  KDYZMENIL timestamp
);

create table tzakaznici (
  ID serial primary key,
  OSOBA char(1) not null default 'F',
  NAZEV varchar not null default '',
  ICO varchar not null default '',
  DIC varchar not null default '',
  PRIJMENI varchar not null default '',
  JMENO varchar not null default '',
  ULICE varchar not null default '',
  MESTO varchar not null default '',
  PSC int,
  TELEFON int,
  EMAIL varchar not null default '',
  KDOZMENIL varchar not null default '',
  KDYZMENIL timestamp
);

-- první administrátor, heslo "admin" (po přihlášení ho změňte v menu Změna hesla)
insert into tuzivatele (LOGIN, LOGINUPPER, HESLO, PRIJMENI, B_ADMIN, B_STANICE, KDOZMENIL)
values ('admin', 'ADMIN', 'E0D75708E0D2570CC2C416C17BD9FF0DE0B6576CE0BA5761E0B9', 'Administrátor', 'A', 'A', 'instalace');
