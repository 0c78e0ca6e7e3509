using System;
using SolveLin.Data.DataAccess;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace SolveLin.Data.Migrations
{
    [DbContext(typeof(NexusDbContext))]
    [Migration("20251005094846_RemoveGebruikerIdFromOnbeschikbaarheid")]
    partial class RemoveGebruikerIdFromOnbeschikbaarheid
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "9.0.9");

            modelBuilder.Entity("GebruikerOnbeschikbaarheid", b =>
                {
                    b.Property<int>("GebruikersGebruikerId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("OnbeschikbaarhedenOnbeschikbaarheidId")
                        .HasColumnType("INTEGER");

                    b.HasKey("GebruikersGebruikerId", "OnbeschikbaarhedenOnbeschikbaarheidId");

                    b.HasIndex("OnbeschikbaarhedenOnbeschikbaarheidId");

                    b.ToTable("OnbeschikbaarheidDeelnemers", (string)null);
                });

            modelBuilder.Entity("SolveLin.Core.Entities.DagOpmerking", b =>
                {
                    b.Property<int>("DagOpmerkingId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<DateOnly>("Datum")
                        .HasColumnType("TEXT");

                    b.Property<string>("Opmerking")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("DagOpmerkingId");

                    b.ToTable("DagOpmerkingen");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.Dienst", b =>
                {
                    b.Property<int>("DienstId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("EindTijd")
                        .HasColumnType("TEXT");

                    b.Property<int?>("GebruikerId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Opmerkingen")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("StartTijd")
                        .HasColumnType("TEXT");

                    b.HasKey("DienstId");

                    b.HasIndex("GebruikerId");

                    b.ToTable("Diensten");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.Gast", b =>
                {
                    b.Property<int>("GastId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Familienaam")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<DateOnly?>("Geboortedatum")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("LaatstGewijzigdOp")
                        .HasColumnType("TEXT");

                    b.Property<string>("Opmerkingen")
                        .HasColumnType("TEXT");

                    b.Property<int>("Status")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Voornaam")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("Weergavenaam")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("GastId");

                    b.ToTable("Gasten");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.Gebruiker", b =>
                {
                    b.Property<int>("GebruikerId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Email")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("Familienaam")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("LaatstGewijzigdOp")
                        .HasColumnType("TEXT");

                    b.Property<string>("PincodeHash")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("Rol")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Voornaam")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("GebruikerId");

                    b.ToTable("Gebruikers");

                    b.HasData(
                        new
                        {
                            GebruikerId = 1,
                            Email = "sam@voorbeeld.example",
                            Familienaam = "Begeleider",
                            LaatstGewijzigdOp = new DateTime(2024, 5, 21, 10, 0, 0, 0, DateTimeKind.Utc),
                            PincodeHash = "1234",
                            Rol = 1,
                            Voornaam = "Sam"
                        });
                });

            modelBuilder.Entity("SolveLin.Core.Entities.Notitie", b =>
                {
                    b.Property<int>("NotitieId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("AanmaakDatum")
                        .HasColumnType("TEXT");

                    b.Property<int>("AuteurId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Inhoud")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsConcept")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("LaatstGewijzigdOp")
                        .HasColumnType("TEXT");

                    b.Property<int>("NotitieCategorieId")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("PublicatieDatum")
                        .HasColumnType("TEXT");

                    b.Property<string>("Titel")
                        .HasColumnType("TEXT");

                    b.Property<int>("Zichtbaarheid")
                        .HasColumnType("INTEGER");

                    b.HasKey("NotitieId");

                    b.HasIndex("AuteurId");

                    b.HasIndex("NotitieCategorieId");

                    b.ToTable("Notities");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.NotitieCategorie", b =>
                {
                    b.Property<int>("NotitieCategorieId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Naam")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("NotitieCategorieId");

                    b.ToTable("NotitieCategorieen");

                    b.HasData(
                        new
                        {
                            NotitieCategorieId = 1,
                            Naam = "Overdracht"
                        },
                        new
                        {
                            NotitieCategorieId = 2,
                            Naam = "Teamvergadering"
                        },
                        new
                        {
                            NotitieCategorieId = 3,
                            Naam = "Weekmenu"
                        },
                        new
                        {
                            NotitieCategorieId = 4,
                            Naam = "Algemeen"
                        });
                });

            modelBuilder.Entity("SolveLin.Core.Entities.Onbeschikbaarheid", b =>
                {
                    b.Property<int>("OnbeschikbaarheidId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("EindDateTime")
                        .HasColumnType("TEXT");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("TEXT");

                    b.Property<int>("OnbeschikbaarheidTypeId")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("StartDateTime")
                        .HasColumnType("TEXT");

                    b.HasKey("OnbeschikbaarheidId");

                    b.HasIndex("OnbeschikbaarheidTypeId");

                    b.ToTable("Onbeschikbaarheden");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.OnbeschikbaarheidType", b =>
                {
                    b.Property<int>("OnbeschikbaarheidTypeId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Naam")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("OnbeschikbaarheidTypeId");

                    b.ToTable("OnbeschikbaarheidTypes");

                    b.HasData(
                        new
                        {
                            OnbeschikbaarheidTypeId = 1,
                            Naam = "Verlof"
                        },
                        new
                        {
                            OnbeschikbaarheidTypeId = 2,
                            Naam = "Ziek"
                        },
                        new
                        {
                            OnbeschikbaarheidTypeId = 3,
                            Naam = "Extern"
                        },
                        new
                        {
                            OnbeschikbaarheidTypeId = 4,
                            Naam = "Vorming"
                        });
                });

            modelBuilder.Entity("SolveLin.Core.Entities.ToDo", b =>
                {
                    b.Property<int>("ToDoId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AangemaaktDoorId")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("AanmaakDatum")
                        .HasColumnType("TEXT");

                    b.Property<DateOnly?>("Deadline")
                        .HasColumnType("TEXT");

                    b.Property<int?>("GebruikerId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("GebruikerId1")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("GebruikerId2")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("LaatstGewijzigdOp")
                        .HasColumnType("TEXT");

                    b.Property<int>("Status")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Taakomschrijving")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int?>("ToegewezenAanId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("VoltooidDoorId")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("VoltooidOp")
                        .HasColumnType("TEXT");

                    b.HasKey("ToDoId");

                    b.HasIndex("AangemaaktDoorId");

                    b.HasIndex("GebruikerId");

                    b.HasIndex("GebruikerId1");

                    b.HasIndex("GebruikerId2");

                    b.HasIndex("ToegewezenAanId");

                    b.HasIndex("VoltooidDoorId");

                    b.ToTable("ToDos");
                });

            modelBuilder.Entity("GebruikerOnbeschikbaarheid", b =>
                {
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", null)
                        .WithMany()
                        .HasForeignKey("GebruikersGebruikerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("SolveLin.Core.Entities.Onbeschikbaarheid", null)
                        .WithMany()
                        .HasForeignKey("OnbeschikbaarhedenOnbeschikbaarheidId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SolveLin.Core.Entities.Dienst", b =>
                {
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "Gebruiker")
                        .WithMany("Diensten")
                        .HasForeignKey("GebruikerId");

                    b.Navigation("Gebruiker");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.Notitie", b =>
                {
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "Auteur")
                        .WithMany("Notities")
                        .HasForeignKey("AuteurId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("SolveLin.Core.Entities.NotitieCategorie", "Categorie")
                        .WithMany()
                        .HasForeignKey("NotitieCategorieId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Auteur");

                    b.Navigation("Categorie");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.Onbeschikbaarheid", b =>
                {
                    b.HasOne("SolveLin.Core.Entities.OnbeschikbaarheidType", "OnbeschikbaarheidType")
                        .WithMany()
                        .HasForeignKey("OnbeschikbaarheidTypeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("OnbeschikbaarheidType");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.ToDo", b =>
                {
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "AangemaaktDoor")
                        .WithMany()
                        .HasForeignKey("AangemaaktDoorId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("SolveLin.Core.Entities.Gebruiker", null)
                        .WithMany("AangemaakteToDos")
                        .HasForeignKey("GebruikerId");

                    b.HasOne("SolveLin.Core.Entities.Gebruiker", null)
                        .WithMany("ToegewezenToDos")
                        .HasForeignKey("GebruikerId1");

                    b.HasOne("SolveLin.Core.Entities.Gebruiker", null)
                        .WithMany("VoltooideToDos")
                        .HasForeignKey("GebruikerId2");

                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "ToegewezenAan")
                        .WithMany()
                        .HasForeignKey("ToegewezenAanId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "VoltooidDoor")
                        .WithMany()
                        .HasForeignKey("VoltooidDoorId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("AangemaaktDoor");

                    b.Navigation("ToegewezenAan");

                    b.Navigation("VoltooidDoor");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.Gebruiker", b =>
                {
                    b.Navigation("AangemaakteToDos");

                    b.Navigation("Diensten");

                    b.Navigation("Notities");

                    b.Navigation("ToegewezenToDos");

                    b.Navigation("VoltooideToDos");
                });
#pragma warning restore 612, 618
        }
    }
}
