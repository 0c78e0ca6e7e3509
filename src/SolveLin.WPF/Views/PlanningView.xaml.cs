/*
 * Draws a day-planning board in code: hour rows from 06:00, one column per name in a built-in list
 * of eight, coloured activity blocks, and a dashed red marker at a fixed time. DrawGrid runs on
 * Loaded, builds the lines and header cells, then calls AddPlanningBlock for each entry. Both
 * methods turn clock times into pixels with the same constants, so changing HourHeight,
 * DayStartTime, ColumnWidth or TimeLineWidth moves the grid and the blocks together. Canvas
 * children are drawn in insertion order, so the grid lies under the blocks and the red marker lies
 * on top. The scroll handler copies horizontal scrolling to HeaderScrollViewer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows;

namespace SolveLin.WPF.Views
{
    public partial class PlanningView : UserControl
    {
        // Afmetingen van het raster
        private const double HourHeight = 80; // Pixels per uur
        /// <summary>
        /// Hour 0 of the grid is 06:00, so clock time t lands at y = (t − 6) × HourHeight; for
        /// 07:20 that is (7.333 − 6) × 80 ≈ 106.7 px.
        /// </summary>
        private const double DayStartTime = 6; // Gaat vanaf 06:00
        private const double ColumnWidth = 150;
        /// <summary>
        /// Space for the hour labels at the left of PlanningCanvas; every column line and block x
        /// adds it, but header cells on HeaderCanvas do not.
        /// </summary>
        private const double TimeLineWidth = 60;
        private const double HeaderHeight = 40;

        public PlanningView()
        {
            InitializeComponent();
            Loaded += PlanningView_Loaded;
        }

        private void PlanningView_Loaded(object sender, RoutedEventArgs e)
        {
            DrawGrid();
        }

        /// <summary>
        /// Only the horizontal offset is passed on; the vertical offset is never copied to the
        /// header.
        /// </summary>
        private void PlanningScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Horizontaal scrollen sync voor header en planning
            HeaderScrollViewer.ScrollToHorizontalOffset(e.HorizontalOffset);
        }

        private void DrawGrid()
        {
            // Clearing first lets DrawGrid run again, for example on a later Loaded event, without
            // stacking a second copy of every element.
            PlanningCanvas.Children.Clear();
            HeaderCanvas.Children.Clear();

            // Simulatie van 8 gasten
            var gasten = new List<string> { "Arne", "Bo", "Cas", "Dina", "Elif", "Fien", "Gust", "Hanne" };

            // 06:00 tot 23:00 is 17 uur.
            int totalHours = 17;
            // Eight names at 150 px give 1200 px of columns; the planning canvas adds the 60 px
            // time column for 1260 px, while the header canvas stays at 1200 px.
            double totalWidth = gasten.Count * ColumnWidth;

            PlanningCanvas.Width = TimeLineWidth + totalWidth;
            // 17 hours × 80 px gives 1360 px; a block starting before 06:00 or ending after 23:00
            // would reach outside this height.
            PlanningCanvas.Height = totalHours * HourHeight;
            HeaderCanvas.Width = totalWidth;

            // Horizontale tijdlijnen en tijdslabels
            for (int h = 0; h <= totalHours; h++)
            {
                double y = h * HourHeight;
                // Lijn
                var line = new Line { X1 = 0, Y1 = y, X2 = PlanningCanvas.Width, Y2 = y, Stroke = Brushes.LightGray, StrokeThickness = 1 };
                PlanningCanvas.Children.Add(line);

                // The loop draws 18 lines (h = 0..17), including the bottom edge at 1360 px, but
                // only 17 labels, 06:00 to 22:00, so no label falls below the last line.
                if (h < totalHours)
                {
                    // The "00" format pads the double hour to two digits, so h = 0 shows "06:00"
                    // and h = 16 shows "22:00".
                    var timeLabel = new TextBlock
                    {
                        Text = $"{DayStartTime + h:00}:00",
                        Foreground = Brushes.Gray,
                        FontSize = 10
                    };
                    Canvas.SetLeft(timeLabel, 5);
                    // The 2 px offset puts the label just below its hour line, inside the hour it
                    // names.
                    Canvas.SetTop(timeLabel, y + 2);
                    PlanningCanvas.Children.Add(timeLabel);
                }
            }

            // Verticale lijn voor tijdkolom
            var timeLineVert = new Line { X1 = TimeLineWidth, Y1 = 0, X2 = TimeLineWidth, Y2 = PlanningCanvas.Height, Stroke = Brushes.Black, StrokeThickness = 1 };
            // This black divider at x = 60 separates the labels from the first column; the grey
            // hour lines above run the full canvas width across it.
            PlanningCanvas.Children.Add(timeLineVert);

            // Kolommen & Header
            for (int i = 0; i < gasten.Count; i++)
            {
                // x is measured from the start of the columns; HeaderCanvas cells use it directly,
                // which matches that canvas being 60 px narrower than PlanningCanvas.
                double x = i * ColumnWidth;

                // Header naam
                var headerBorder = new Border
                {
                    BorderBrush = Brushes.Black,
                    BorderThickness = new Thickness(0, 0, 1, 1),
                    Width = ColumnWidth,
                    Height = HeaderHeight
                };
                var headerText = new TextBlock
                {
                    Text = gasten[i],
                    FontWeight = FontWeights.Bold,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                    FontSize = 14
                };
                headerBorder.Child = headerText;
                // Only Left is set, so each header cell sits at the top edge of HeaderCanvas.
                Canvas.SetLeft(headerBorder, x);
                HeaderCanvas.Children.Add(headerBorder);

                // Verticale lijnen in Canvas
                var colLine = new Line
                {
                    X1 = TimeLineWidth + x + ColumnWidth,
                    Y1 = 0,
                    X2 = TimeLineWidth + x + ColumnWidth,
                    Y2 = PlanningCanvas.Height,
                    Stroke = Brushes.Black,
                    StrokeThickness = 1
                };
                // Each separator marks a column's right edge at 60 + 150 × (i + 1); for i = 7 that
                // is 1260, the canvas width.
                PlanningCanvas.Children.Add(colLine);
            }

            // Hard-coded voorbeelden (gast index 0)
            AddPlanningBlock(0, "06:00", "07:20", "", "#8E44AD");
            // The first argument is the column index into the name list. Time ranges with no
            // block, such as 15:00 to 16:45 here, stay empty, while a block with empty text still
            // shows its colour.
            AddPlanningBlock(0, "07:20", "08:10", "Opstaan", "#3498DB"); // Blauw
            AddPlanningBlock(0, "08:10", "09:00", "Bus", "#2ECC71");     // Groen
            // Passing a border colour gives a 1 px outline; inside AddPlanningBlock the "#FFFFFF"
            // background also switches the label to black text.
            AddPlanningBlock(0, "09:00", "15:00", "School\nCampus Noord", "#FFFFFF", "#000000"); // Wit met rand
            AddPlanningBlock(0, "16:45", "17:00", "4-uurtje + Leefgroep", "#A2D9A2"); // Lichtgroen
            AddPlanningBlock(0, "17:00", "17:30", "Kamermoment (wassen)", "#E67E22"); // Oranje
            AddPlanningBlock(0, "17:30", "18:00", "Verplicht Leefgroep", "#16A085"); // Turquoise
            AddPlanningBlock(0, "18:00", "19:00", "Avondmaal + Verplicht\nLeefgroepmoment", "#A2D9A2");
            AddPlanningBlock(0, "19:00", "20:00", "Leefgroep", "#16A085");
            AddPlanningBlock(0, "20:00", "20:30", "8-uurtje", "#A2D9A2");
            AddPlanningBlock(0, "21:30", "22:00", "Slapen", "#8E44AD"); 

            // Gast index 1
            AddPlanningBlock(1, "06:00", "07:20", "", "#8E44AD");
            AddPlanningBlock(1, "07:20", "08:10", "Opstaan", "#3498DB");
            AddPlanningBlock(1, "08:10", "09:00", "Bus", "#2ECC71");
            AddPlanningBlock(1, "09:00", "15:00", "School\nCampus Noord", "#FFFFFF", "#000000");
            AddPlanningBlock(1, "16:45", "17:00", "4-uurtje + Leefgroep", "#A2D9A2");
            AddPlanningBlock(1, "17:00", "17:30", "Kamermoment", "#E67E22");
            AddPlanningBlock(1, "17:30", "18:15", "Leefgroep", "#16A085");
            AddPlanningBlock(1, "18:15", "19:00", "Avondmaal + leefgroep", "#A2D9A2");
            AddPlanningBlock(1, "19:00", "19:30", "Kamermoment met GSM", "#E67E22");
            AddPlanningBlock(1, "19:30", "20:00", "Belmoment mama & papa", "#3498DB");
            AddPlanningBlock(1, "20:00", "20:15", "Leefgroep", "#16A085");
            AddPlanningBlock(1, "20:15", "21:00", "8-uurtje", "#A2D9A2");
            AddPlanningBlock(1, "21:30", "22:00", "Slapen", "#8E44AD");

            // Gast index 2
            AddPlanningBlock(2, "06:30", "07:00", "Opstaan", "#3498DB");
            AddPlanningBlock(2, "07:00", "08:00", "Bus", "#2ECC71");
            AddPlanningBlock(2, "09:00", "15:00", "School\nCampus Oost", "#FFFFFF", "#000000");
            AddPlanningBlock(2, "16:45", "18:15", "Leefgroep", "#16A085");
            AddPlanningBlock(2, "18:15", "19:00", "Avondmaal + leefgroep", "#A2D9A2");
            AddPlanningBlock(2, "19:00", "20:15", "Leefgroep", "#16A085");
            AddPlanningBlock(2, "20:15", "21:30", "Kamermoment", "#E67E22");
            AddPlanningBlock(2, "21:30", "22:00", "Tanden poetsen + Slapen", "#8E44AD");

            // Gast index 3
            AddPlanningBlock(3, "06:00", "08:15", "", "#8E44AD");
            AddPlanningBlock(3, "08:15", "08:45", "Opstaan", "#3498DB");
            AddPlanningBlock(3, "08:45", "09:00", "Vervoer", "#2ECC71");
            AddPlanningBlock(3, "09:00", "15:00", "Zorgboerderij De Hoeve", "#FFFFFF", "#000000");
            AddPlanningBlock(3, "16:45", "18:15", "Leefgroep", "#16A085");
            AddPlanningBlock(3, "18:15", "19:00", "Avondmaal + leefgroep", "#A2D9A2");
            AddPlanningBlock(3, "19:00", "20:15", "Leefgroep", "#16A085");
            AddPlanningBlock(3, "20:15", "21:00", "8-uurtje", "#A2D9A2");
            AddPlanningBlock(3, "21:00", "22:00", "Slapen", "#8E44AD");

            // Gast index 4
            AddPlanningBlock(4, "06:00", "09:00", "", "#8E44AD");
            AddPlanningBlock(4, "09:00", "12:45", "Uitslapen", "#3498DB");
            AddPlanningBlock(4, "12:45", "16:45", "Leefgroep", "#16A085");
            AddPlanningBlock(4, "16:45", "17:00", "4-uurtje + Leefgroep", "#A2D9A2");
            AddPlanningBlock(4, "17:00", "18:15", "Kamermoment", "#E67E22");
            AddPlanningBlock(4, "18:15", "19:00", "Avondmaal + leefgroep", "#A2D9A2");
            AddPlanningBlock(4, "19:00", "20:00", "Kamermoment met GSM", "#E67E22");
            AddPlanningBlock(4, "20:00", "21:00", "Medicatie om 20u +\n8-uurtje", "#16A085");
            AddPlanningBlock(4, "21:00", "22:00", "Slapen", "#8E44AD");

            // Gast index 5
            AddPlanningBlock(5, "06:00", "07:20", "", "#8E44AD");
            AddPlanningBlock(5, "07:20", "08:10", "Opstaan", "#3498DB");
            AddPlanningBlock(5, "08:10", "09:00", "Bus", "#2ECC71");
            AddPlanningBlock(5, "09:00", "15:00", "School\nCampus Noord", "#FFFFFF", "#000000");
            AddPlanningBlock(5, "16:45", "17:00", "4-uurtje + Leefgroep", "#A2D9A2");
            AddPlanningBlock(5, "17:00", "17:30", "Kamer zonder schermen", "#E67E22");
            AddPlanningBlock(5, "17:30", "18:15", "Leefgroep", "#16A085");
            AddPlanningBlock(5, "18:15", "19:00", "Avondmaal + leefgroep", "#A2D9A2");
            AddPlanningBlock(5, "19:00", "21:30", "Leefgroep", "#16A085");
            AddPlanningBlock(5, "21:30", "22:00", "Slapen", "#8E44AD");

            // Gast index 6
            AddPlanningBlock(6, "06:15", "07:00", "Opstaan", "#3498DB");
            AddPlanningBlock(6, "07:00", "08:00", "Bus", "#2ECC71");
            AddPlanningBlock(6, "09:00", "15:00", "School\nCampus West", "#FFFFFF", "#000000");
            AddPlanningBlock(6, "16:45", "17:00", "4-uurtje + Leefgroep", "#A2D9A2");
            AddPlanningBlock(6, "17:00", "18:15", "Kamermoment", "#E67E22");
            AddPlanningBlock(6, "18:15", "19:00", "Avondmaal op kamer\n+ med.", "#A2D9A2");
            AddPlanningBlock(6, "19:00", "21:30", "Leefgroep", "#16A085");
            AddPlanningBlock(6, "21:30", "22:00", "Tanden poetsen + Slapen", "#8E44AD");

            // Gast index 7
            AddPlanningBlock(7, "06:00", "07:30", "", "#8E44AD");
            AddPlanningBlock(7, "07:30", "08:10", "Opstaan", "#3498DB");
            AddPlanningBlock(7, "08:10", "09:00", "Bus", "#2ECC71");
            AddPlanningBlock(7, "09:00", "15:00", "School\nCampus Zuid", "#FFFFFF", "#000000");
            AddPlanningBlock(7, "16:45", "17:00", "4-uurtje + Leefgroep", "#A2D9A2");
            AddPlanningBlock(7, "17:00", "17:30", "Kamermoment met tablet", "#E67E22");
            AddPlanningBlock(7, "17:30", "18:15", "Leefgroep", "#16A085");
            AddPlanningBlock(7, "18:15", "19:00", "Avondmaal + leefgroep", "#A2D9A2");
            AddPlanningBlock(7, "19:00", "19:45", "Belmoment", "#3498DB");
            AddPlanningBlock(7, "19:45", "21:00", "Leefgroep", "#16A085");
            AddPlanningBlock(7, "21:00", "22:00", "Slapen", "#8E44AD");

            // Rode tijdlijn (vast op 19:34)
            var currentTime = new TimeSpan(19, 34, 0);
            // 19:34 is 19.567 h; minus 6 gives 13.567 h, and times 80 gives y ≈ 1085.3 px.
            double yPos = (currentTime.TotalHours - DayStartTime) * HourHeight;
            var redTimeLine = new Line 
            { 
                X1 = TimeLineWidth, 
                Y1 = yPos, 
                X2 = PlanningCanvas.Width, 
                Y2 = yPos, 
                Stroke = Brushes.Red, 
                StrokeThickness = 2,
                StrokeDashArray = new DoubleCollection { 4, 2 }
            };
            // It is added after every block, so the dashed line is drawn above them.
            PlanningCanvas.Children.Add(redTimeLine);
            
            // Clock Icoon op red line
            var circle = new Ellipse { Width = 8, Height = 8, Fill = Brushes.Red, Stroke = Brushes.White, StrokeThickness = 1 };
            // Subtracting half of the 8 px size centres the dot where the red line meets the
            // time-column divider at x = 60.
            Canvas.SetLeft(circle, TimeLineWidth - 4);
            Canvas.SetTop(circle, yPos - 4);
            PlanningCanvas.Children.Add(circle);
        }

        private void AddPlanningBlock(int gastIndex, string startTime, string endTime, string text, string backgroundColor, string borderColor = null)
        {
            // TimeSpan.Parse reads "hh:mm" as hours and minutes; a string it cannot parse throws,
            // and the remaining steps of DrawGrid do not run.
            var start = TimeSpan.Parse(startTime);
            var end = TimeSpan.Parse(endTime);
            // end must not be earlier than start, or dur and therefore the block height become
            // negative.
            var dur = end - start;

            double y = (start.TotalHours - DayStartTime) * HourHeight;
            // 09:00 to 15:00 is 6 h, giving a 480 px block; 16:45 to 17:00 is 0.25 h, giving only
            // 20 px.
            double height = dur.TotalHours * HourHeight;
            // Column i starts at 60 + 150 × i, so index 3 starts at 510 px.
            double x = TimeLineWidth + gastIndex * ColumnWidth;

            // With no borderColor the border is transparent and 0 thick; in both cases the block
            // is exactly one column wide.
            var block = new Border
            {
                Background = (SolidColorBrush)new BrushConverter().ConvertFrom(backgroundColor),
                BorderBrush = borderColor != null ? (SolidColorBrush)new BrushConverter().ConvertFrom(borderColor) : Brushes.Transparent,
                BorderThickness = borderColor != null ? new Thickness(1) : new Thickness(0),
                Width = ColumnWidth,
                Height = height
            };

            // The text colour comes from an exact string match: only "#FFFFFF" gives black text,
            // so "#ffffff" or any other value gives white. Wrapping and a 5 px margin keep labels
            // inside the column, and "\n" in the text forces a line break.
            var textBlock = new TextBlock
            {
                Text = text,
                Foreground = backgroundColor == "#FFFFFF" ? Brushes.Black : Brushes.White,
                FontWeight = FontWeights.SemiBold,
                TextWrapping = TextWrapping.Wrap,
                TextAlignment = TextAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(5)
            };

            block.Child = textBlock;
            Canvas.SetLeft(block, x);
            // Top is measured in pixels from the 06:00 line, so a start before 06:00 would place
            // the block above the canvas.
            Canvas.SetTop(block, y);
            PlanningCanvas.Children.Add(block);
        }
    }
}
