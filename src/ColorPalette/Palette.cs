using System;
using System.Drawing;
using System.Collections.Generic;

namespace ColorPalette {

    // Color palette to use for fractal coloring
	public class Palette {
        public class InvalidArgument : SystemException {
            public InvalidArgument(String _message) : base(_message) {}
        }

        // Because of Bitmap class Color type I choose Color[] as internal data representation
        
        private Color[] palette; // container for palette

        // Get color from specified place in the palette
        public Color this[int i] { 
             get { return palette[i]; } 
             set { palette[i] = value; }
        }

        // Get palette size
        public int Size {get { return palette.Length; } }

        // Prohibit default constructor usage
        private Palette() {} 
		public Palette(int _paletteSize) {
            // Palette size must be greater than 0
			if (_paletteSize < 1) throw new InvalidArgument("Size must be greater than 0.");
            palette = new Color[_paletteSize];
        }
		
		// Modify color at specified index
		public void ModifyColor(int _index, Color _newColor) {
			if (_index < 0 || _index > Size - 1) throw new InvalidArgument("Index number is out of palette size range.");
			palette[_index] = _newColor;
		}
		
		// Make smooth transition between palette values
		public void Blend(int _index1, int _index2) {
			if (_index1 < 0 || _index1 > Size - 1) throw new InvalidArgument("First index number is out of palette size range.");
			if (_index2 < 0 || _index2 > Size - 1) throw new InvalidArgument("Second index number is out of palette size range.");
			// It will be faster to precalculate temporary variables
			double r, g, b, tr, tg, tb, count;
			Color start = palette[_index1];
			Color end   = palette[_index2];
			r = start.R;
			g = start.G;
			b = start.B;
			// Case 1
			if (_index2 > _index1 + 1) {
				// The span is split into count steps, but only the entries strictly between the
				// two indices are written. Example: 0 to 4 with R going 0 to 250 gives count 5,
				// step 50, and entries 1..3 get 50, 100, 150. Equal or adjacent indices change
				// nothing.
				count = _index2 - _index1 + 1;
				tr = (end.R - r)/count;
				tg = (end.G - g)/count;
				tb = (end.B - b)/count;
				for(int i = _index1 + 1; i < _index2; i++) {
					r += tr; 
					g += tg; 
					b += tb;
					palette[i] = Color.FromArgb((int)Math.Round(r), (int)Math.Round(g), (int)Math.Round(b));
				}
			return;			
			}
			// Case 2
			if (_index2 < _index1 - 1){
				// Wrap-around span runs from _index1 past the end back to _index2. Example: Size
				// 10, from 8 to 2 gives count 5, writing entries 9, 0 and 1.
				count = _index2 + 1 + Size - _index1;
				tr = (end.R - r)/count;
				tg = (end.G - g)/count;
				tb = (end.B - b)/count;
				// The r, g and b running totals carry over from this loop into the next, so the
				// two loops must stay in this order.
				for(int i = _index1 + 1; i < Size; i++) {
					r += tr; 
					g += tg; 
					b += tb;
					palette[i] = Color.FromArgb((int)Math.Round(r), (int)Math.Round(g), (int)Math.Round(b));
				}
				for(int i = 0; i < _index2; i++) {
					r += tr; 
					g += tg; 
					b += tb;
					palette[i] = Color.FromArgb((int)Math.Round(r), (int)Math.Round(g), (int)Math.Round(b));
				}
			}
		}
		
		// Color mapping from [0,1] to palette
		public Color Mapping(double _color) {
			// Need to check for [0,1] range
			if (_color < 0.0 || _color > 1.0) throw new InvalidArgument("Specified color for mapping must be in range [0,1].");	
			// Rounds to the nearest entry, so 0 maps to entry 0, 1 to the last, and 0.5 with Size
			// 11 to entry 5.
			return palette[(int)Math.Round(_color*(Size - 1))];
		}
		
		// Generate random palette using specified number of random colors
		// Blending between generated colors via Blend method
		public void RandomPalette(int _nodesQty, bool _wrap){
			// Nodes quantity must be at least 1
			if (_nodesQty < 1) throw new InvalidArgument("Nodes quantity must be greater than 2.");			
			Random rnd = new Random();

			List<ColorStruct> colors = new List<ColorStruct>();
			ColorStruct currentColor = new ColorStruct();
			
			for (int i = 0; i < _nodesQty; i++) {
				currentColor.index = (int)(rnd.NextDouble()*Size);   // random index in [0; Size-1]
				currentColor.red = (int)(rnd.NextDouble()*256.0);    // random color component in [0;255]
				currentColor.green = (int)(rnd.NextDouble()*256.0);
				currentColor.blue = (int)(rnd.NextDouble()*256.0);
				colors.Add(currentColor);				
			}			

			// sort colors
			colors.Sort(new PaletteColorComparer());

			// fill selected index with the color
			currentColor = colors[0];
			palette[currentColor.index] = Color.FromArgb(currentColor.red, currentColor.green, currentColor.blue);
			
			// smooth blending between others colors
		    int prevIndex = currentColor.index;
	        for (int i = 1; i < colors.Count; i++) {
		       	currentColor = colors[i];
				palette[currentColor.index] = Color.FromArgb(currentColor.red, currentColor.green, currentColor.blue);
				Blend(prevIndex, currentColor.index);
				prevIndex = currentColor.index;
			}
				
			// The ends take the first and last node colors, so the stretches before the first node
			// and after the last one are filled by the two Blend calls below.
			currentColor = colors[0];
			palette[0] = Color.FromArgb(currentColor.red, currentColor.green, currentColor.blue);
			currentColor = colors[colors.Count - 1];
			palette[Size - 1] = Color.FromArgb(currentColor.red, currentColor.green, currentColor.blue);
			
			Blend(0, colors[0].index);
			Blend(colors[colors.Count - 1].index, Size - 1);
			
			// this smartest cyclic blending!
			if (_wrap)
				Blend(colors[colors.Count-1].index, colors[0].index);
		}

		// Smooth specified palette (cyclic)
		public void Smooth(int _softness) {
			// Averages run in place, so each entry sees its left neighbour's new value. Integer
			// division truncates, so colors drift slightly darker with each pass.
			int red, green, blue;
			for(int i = 0; i < _softness; i++) {
				// Entry 0 uses the last entry as its left neighbour, which makes the smoothing
				// cyclic.
				red = (palette[Size-1].R + palette[0].R + palette[1].R)/3;
				green = (palette[Size-1].G + palette[0].G + palette[1].G)/3;
				blue = (palette[Size-1].B + palette[0].B + palette[1].B)/3;
				palette[0] = Color.FromArgb(red, green, blue);
				
				for (int j = 1; j < Size - 1; j++){
					red   = (palette[j-1].R + palette[j].R + palette[j+1].R)/3;
					green = (palette[j-1].G + palette[j].G + palette[j+1].G)/3;
					blue  = (palette[j-1].B + palette[j].B + palette[j+1].B)/3;				
					palette[j] = Color.FromArgb(red, green, blue);
				}	
				
				red = (palette[Size-2].R + palette[Size-1].R + palette[0].R)/3;
				green = (palette[Size-2].G + palette[Size-1].G + palette[0].G)/3;
				blue = (palette[Size-2].B + palette[Size-1].B + palette[0].B)/3;
				palette[Size - 1] = Color.FromArgb(red, green, blue);
			}
		}

		private struct ColorStruct {
			public int index;
			public int red;
			public int green;
			public int blue;
		}

		/// <summary>
		/// Orders nodes by index only. Colors do not take part in the order.
		/// </summary>
		private class PaletteColorComparer : IComparer<ColorStruct> {
			public int Compare(ColorStruct _color1, ColorStruct _color2) {
				int result = 0;
				if (_color1.index == _color2.index)
				   result = 0;
				else if (_color1.index > _color2.index)
				   result = 1;
				else
				   result = -1;
				return result;
			}
		}

		public void Rotate(int _degree) {
			Color[] rotated = new Color[palette.Length];
			for (int i = 0; i < palette.Length; i++) {
				// Entry i takes the color from i + _degree, so a _degree of 2 moves every color
				// two places toward the start, wrapping at the end.
				rotated[i] = palette[(i + _degree) % palette.Length];
			}
			// A new array is built because shifting in place would read entries that were already
			// overwritten.
			palette = rotated;
		}
	}
}
