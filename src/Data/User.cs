/*
 * Holds a user's name, Bild value and personal list of Gebaerde entries; the id is -1000 until
 * setId assigns one.
 */
using System;
using System.Collections;
using Gebaerdenschule.Data.Model;
using System.Windows.Forms;

namespace Gebaerdenschule.Data
{
	public class User
	{
		private string _Name;
		private string _Bild;
		private ArrayList userGebaerden;
		private long id = -1000;
		
		public User(string Name) 
		{
			_Name = Name;
		}

		public User()
		{
			
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public string Bild
		{
			get { return _Bild; }
			set { _Bild = value;}
		}

		public long getId(){
			return id;
		}
		
		public void setId(long id){
			this.id = id;
		}

		/// <summary>
		/// Creates the list on first use and sorts it in place with GebaerdenComparer on each call,
		/// so callers hold the same sorted instance.
		/// </summary>
		public ArrayList getUserGebaerden()
		{
			if(userGebaerden==null){
				userGebaerden=new ArrayList();
			}
			userGebaerden.Sort( new GebaerdenComparer());
			return userGebaerden;
		}

		public void setUserGebaerden(ArrayList userGebaerden){
			this.userGebaerden=userGebaerden;
		}

	}
}
