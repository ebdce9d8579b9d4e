/*
 * Horizontal row of star buttons that shows and sets an integer rating. Changing MaxStars rebuilds
 * the buttons, while changing Rating only refreshes their glyphs. Each button sends its 1-based
 * position as a string through one shared command, which parses it and sets Rating. A tap
 * therefore updates the bindable property, and its change callback redraws the stars.
 */
using System.Windows.Input;

namespace LORDATRO.Controls
{
    public class StarRating : HorizontalStackLayout
{
    public int Rating
    {
        get => (int)GetValue(RatingProperty);
        set => SetValue(RatingProperty, value);
    }

    public int MaxStars
    {
        get => (int)GetValue(MaxStarsProperty);
        set => SetValue(MaxStarsProperty, value);
    }

    public ICommand RatingCommand { get; }

    public StarRating()
    {
        // Created before CreateStars, since each new button is given this command.
        RatingCommand = new Command<string>(OnRatingCommand);
        CreateStars();
    }

        public static readonly BindableProperty RatingProperty =
            BindableProperty.Create(nameof(Rating), typeof(int), typeof(StarRating), 0, BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((StarRating)bindable).UpdateStars();
            });

        public static readonly BindableProperty MaxStarsProperty =
            BindableProperty.Create(nameof(MaxStars), typeof(int), typeof(StarRating), 5, BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((StarRating)bindable).CreateStars();
            });

    private void CreateStars()
    {
        Children.Clear();
        for (int i = 1; i <= MaxStars; i++)
        {
            var button = new Button
            {
                Text = "☆",
                FontSize = 30,
                TextColor = Colors.Black,
                BackgroundColor = Colors.Transparent
            };
            button.SetDynamicResource(VisualElement.StyleProperty, "StarButtonStyle");
            button.CommandParameter = i.ToString();
            button.Command = RatingCommand;

            Children.Add(button);
        }
        // Reapplies the current Rating to the new buttons, which start out empty.
        UpdateStars();
    }

    private void UpdateStars()
    {
        for (int i = 0; i < Children.Count; i++)
        {
            if (Children[i] is Button button)
            {
                // Stars below the rating are filled: with Rating 3, indices 0–2 show ★ and indices
                // 3–4 show ☆.
                button.Text = i < Rating ? "★" : "☆";
            }
        }
    }

    private void OnRatingCommand(string parameter)
    {
        // A non-numeric parameter leaves Rating unchanged.
        if (int.TryParse(parameter, out int rating))
        {
            Rating = rating;
        }
    }

    }
}
