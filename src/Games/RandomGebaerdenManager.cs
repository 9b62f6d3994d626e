using Gebaerdenschule.Data;
using System;
using System.Collections.Generic;

namespace Gebaerdenschule.Games
{
	/// <summary>
	/// Wählt nach zufälligen Kriterien Gebärden aus der Gebärdenliste aus
	/// </summary>
	class RandomGebaerdenManager
	{
		private List<Gebaerde> availableGebaerden = null;
		private Random rnd = new Random();

		/// <summary>
		/// Erstellt einen neuen RandomGebaerdenManager
		/// </summary>
		/// <param name="availableGebaerden">Liste der Gebärden, aus welcher 
		/// der Manager Elemente auswählen können soll</param>
		public RandomGebaerdenManager(List<Gebaerde> availableGebaerden)
		{
			if (availableGebaerden == null)
			{
				this.availableGebaerden = new List<Gebaerde>();
			}
			else
			{
				// The caller's list is kept by reference, so later changes to it affect the draws.
				this.availableGebaerden = availableGebaerden;
			}
		}

		public RandomGebaerdenManager(System.Collections.ArrayList availableGebaerden)
		{
			this.availableGebaerden = new List<Gebaerde>();
			if (availableGebaerden == null)
			{
				return;
			}
			foreach (object candidate in availableGebaerden)
			{
				// A non-Gebaerde element throws InvalidCastException here.
				this.availableGebaerden.Add((Gebaerde)candidate);
			}
		}

		/// <summary>
		/// Wählt die angegebene Anzahl an zufälligen Gebärden aus der 
		/// Liste aus, so dass keine Dopplungen entstehen
		/// </summary>
		/// <param name="number">Anzahl der auszuwählenden Gebärden</param>
		public List<Gebaerde> getGebaerden(int number)
		{

			// This only rules out asking for more signs than the list holds. Conflicting pictures
			// can still exhaust the draws.
			if (number > availableGebaerden.Count)
			{
				return null;
			}

			List<Gebaerde> result = new List<Gebaerde>();

			for (int i = 0; i < number; i++ )
			{
				Gebaerde gbd = null;
				int count = 0;
				while (gbd == null)
				{
					count++;
					// Each pick gets at most 1000 random draws. If no compatible sign turns up,
					// the whole request yields null and the partial result is discarded.
					if (count > 1000)
					{
						return null;
					}
					int n = rnd.Next(availableGebaerden.Count);
					Gebaerde candidate = availableGebaerden[n];
					if (checkGebaerde(candidate, result))
					{
						gbd = candidate;
					}
				}
				result.Add(gbd);
			}
			return result;
		}

		/// <summary>
		/// Prüft, ob eine Gebärde bestimmte Kriterien erfüllt
		/// </summary>
		private bool checkGebaerde(Gebaerde gebaerde, List<Gebaerde> result)
		{
			foreach (Gebaerde g in result)
			{
				// A candidate is rejected when both photo names match, or the first matches and
				// neither has a second photo. Null first or symbol names never count as matches.
				if ((g.getPhoto1ImageName() != null && g.getPhoto1ImageName().Equals(gebaerde.getPhoto1ImageName())) && (
						(gebaerde.getPhoto2ImageName() == null && g.getPhoto2ImageName() == null) ||
						(gebaerde.getPhoto2ImageName() != null && gebaerde.getPhoto2ImageName().Equals(g.getPhoto2ImageName()))
					))
				{
					return false;
				}
				if (g.getSymbolImageName() != null && g.getSymbolImageName().Equals(gebaerde.getSymbolImageName()))
				{
					return false;
				}
			}
			return true;
		}
	}
}
