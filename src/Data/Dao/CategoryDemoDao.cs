using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;

namespace Gebaerdenschule.Data.Dao {
    /// <summary>
    /// Demo Data-Acess-Object for categories.
    /// The categories are kept in the Gebaerde objects.
    /// </summary>
    class CategoryDemoDao : CategoryDaoInterface {

        /// <summary>
        /// Constructor, needs no database connection
        /// </summary>
        public CategoryDemoDao() {
        }

        public void closeConnection() {
        }

        /// <summary>
        /// Returns all Categories
        /// which are assoicated to the Gebaerde
        /// </summary>
        /// <param name="gebaerde">The lesson which category have to be loaded.</param>
        /// <returns>Array of category-names</returns>
        public ArrayList getCategories(Gebaerde gebaerde) {
            // A null list becomes a new empty list that is not attached to the sign, so adding to
            // it leaves the sign unchanged. Otherwise the sign's own list is returned.
            if (gebaerde.Categories == null) {
                return new ArrayList();
            } else {
                return gebaerde.Categories;
            }
        }

        /// <summary>
        /// Lädt alle Kategorien, die mindestens mit einer Gebaerde
        /// verknüpft sind.
        /// </summary>
        /// <returns>Zeiger auf Array von Kategorie-Namen</returns>
        public ArrayList getAllCategories() {

            // Categories are collected from the signs of the configured Gebaerden DAO, so a
            // category no sign uses never appears.
            GebaerdenDaoInterface gdao = Config.Instance.getGebaerdenDao();

            ArrayList result = new ArrayList();
            foreach (Gebaerde g in gdao.getAllGebaerden().Values) {
                foreach(String cat in g.getCategories()) {
                    // Each name is listed once, even when several signs share it. The comparison
                    // is exact text.
                    if (!result.Contains(cat)){
                        result.Add(cat);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns always 1 in DemoDao.
        /// </summary>
        /// <param name="category">category-name</param>
        /// <returns>id of the category</returns>
        public long getOrCreateCategoryId(String category) {
            // Every category gets id 1 here, so ids cannot tell categories apart in the demo.
            return 1;
        }

        /// <summary>
        /// Associates a Category to a Lesson
        /// </summary>
        /// <param name="gebaerde">The Gebaerde that gets the category</param>
        /// <param name="category">String, category-name which should be added to the gebaerde</param>
        public void addCategory(Gebaerde gebaerde, String category) {
            // A name that is already present is not added again. A null Categories list throws
            // here.
            if (!gebaerde.Categories.Contains(category)) {
                gebaerde.Categories.Add(category);
            }
        }

        /// <summary>
        /// Removes a Gebaerde from a Category
        /// </summary>
        /// <param name="gebaerde">The Gebaerde that gets removed from the category</param>
        /// <param name="category">String, the category-name which should be removed from the gebaerde</param>
        public void removeCategory(Gebaerde gebaerde, String category) {
            // Only one occurrence is removed, and a name that is not present is ignored.
            if (gebaerde.Categories.Contains(category)) {
                gebaerde.Categories.Remove(category);
            }
        }

        /// <summary>
        /// Does nothing in DemoDao.
        /// </summary>
        /// <param name="gebaerden">ArrayList - The Gebaerden-Entitys for which the categories should be loaded</param>
        public void preLoadCategories(ArrayList gebaerden) {

        }



    }
}
