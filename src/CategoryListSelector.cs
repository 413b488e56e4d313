using System;
using System.Collections.Generic;
using AMLSNativeUI;

/// <summary>
/// A two-row picker in a menu: one row chooses a category, the other an item of that category
/// (e.g. a model name). Left and Right step them, wrapping at both ends; each category keeps its
/// own item position.
/// </summary>
public class CategoryListSelector
{
    public UIMenuItem CategorySelectButton;
    public UIMenuItem CategoryItemButton;
    public List<List<dynamic>> ItemsItems;
    public List<int> ItemsItemsIndex = new List<int>();
    public int CategoryIndex;

    private readonly string text;
    private readonly List<string> categories;

    /// <summary>
    /// Adds the category row and the item row to menu. categories holds the category names and
    /// items the items of each category, in the same order.
    /// </summary>
    public CategoryListSelector(UIMenu menu, string text, List<string> categories, List<List<dynamic>> items)
    {
        this.text = text;
        this.categories = categories;
        ItemsItems = items;
        for (int i = 0; i < items.Count; i++)
        {
            ItemsItemsIndex.Add(0);
        }
        CategorySelectButton = new UIMenuItem("");
        CategoryItemButton = new UIMenuItem("");
        UpdateText();
        menu.AddItem(CategorySelectButton);
        menu.AddItem(CategoryItemButton);
    }

    /// <summary>
    /// Steps to the previous category, from the first to the last.
    /// </summary>
    public void ChangeCategoryMinus()
    {
        CategoryIndex = Wrap(CategoryIndex - 1, ItemsItems.Count);
        UpdateText();
    }

    /// <summary>
    /// Steps to the next category, from the last to the first.
    /// </summary>
    public void ChangeCategoryPlus()
    {
        CategoryIndex = Wrap(CategoryIndex + 1, ItemsItems.Count);
        UpdateText();
    }

    /// <summary>
    /// Steps to the previous item of the current category, from the first to the last.
    /// </summary>
    public void ChangeItemMinus()
    {
        ItemsItemsIndex[CategoryIndex] = Wrap(ItemsItemsIndex[CategoryIndex] - 1, ItemsItems[CategoryIndex].Count);
        UpdateText();
    }

    /// <summary>
    /// Steps to the next item of the current category, from the last to the first.
    /// </summary>
    public void ChangeItemPlus()
    {
        ItemsItemsIndex[CategoryIndex] = Wrap(ItemsItemsIndex[CategoryIndex] + 1, ItemsItems[CategoryIndex].Count);
        UpdateText();
    }

    /// <summary>
    /// Selects the first category and item whose text is value (case ignored). Nothing changes
    /// when no item has that text.
    /// </summary>
    public void SetCategoryAnditem(string value)
    {
        for (int c = 0; c < ItemsItems.Count; c++)
        {
            for (int i = 0; i < ItemsItems[c].Count; i++)
            {
                object item = ItemsItems[c][i];
                if (string.Equals(item.ToString(), value, StringComparison.OrdinalIgnoreCase))
                {
                    CategoryIndex = c;
                    ItemsItemsIndex[c] = i;
                    UpdateText();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Shows the current category and item on the two rows.
    /// </summary>
    private void UpdateText()
    {
        string category = CategoryIndex < categories.Count ? categories[CategoryIndex] : "";
        CategorySelectButton.Text = text + " Category: " + category;
        string item = "";
        if (CategoryIndex < ItemsItems.Count && ItemsItems[CategoryIndex].Count > 0)
        {
            object current = ItemsItems[CategoryIndex][ItemsItemsIndex[CategoryIndex]];
            item = current.ToString();
        }
        CategoryItemButton.Text = text + ": " + item;
    }

    /// <summary>
    /// Puts index into 0 .. count-1, going round at both ends; 0 when count is 0.
    /// </summary>
    private static int Wrap(int index, int count)
    {
        if (count == 0)
        {
            return 0;
        }
        return ((index % count) + count) % count;
    }
}
