using System;
using System.Collections;
using System.Data.OleDb;

namespace Gebaerdenschule.Data {
    /// <summary>
    /// Interface to category Data-Acess-Object. 
    /// </summary>
    public interface CategoryDaoInterface{

        /// <summary>
        /// Loads all Categories from the SQL category Table
        /// which are assoicated Gebaerde
        /// </summary>
        /// <param name="gebaerde">The lesson which category have to be loaded.</param>
        /// <returns>Array of category-names</returns>
        ArrayList getCategories(Gebaerde gebaerde);


        /// <summary>
        /// Lädt alle Kategorien aus der Datenbank
        /// </summary>
        /// <returns>Zeiger auf Array von Kategorie-Namen</returns>
        ArrayList getAllCategories();

        /// <summary>
        /// Asks the database if there is already an entry for the category.
        /// If yes the method returns the id of the category
        /// If not the method creates the category, adds all mentioned categories
        /// to the dao-category-cache and returns the id of the new category.
        /// </summary>
        /// <param name="category">category-name</param>
        /// <returns>id of the category</returns>
        long getOrCreateCategoryId(String category);

        /// <summary>
        /// Associates a Category to a Lesson
        /// </summary>
        /// <param name="gebaerde">The Gebaerde</param>
        /// <param name="category">String, category-name</param>
        void addCategory(Gebaerde gebaerde, String category);

        /// <summary>
        /// Removes a Gebaerde from a Category
        /// </summary>
        /// <param name="gebaerde">The Gebaerde</param>
        /// <param name="category">String, the category-name</param>
        void removeCategory(Gebaerde gebaerde, String category);

        /// <summary>
        /// Loads all categories for all Gebaerden into Pool.
        /// </summary>
        /// <param name="gebaerden">ArrayList - The Gebaerden-Entitys for which the categories should be loaded</param>
        void preLoadCategories(ArrayList gebaerden);

    }
}
