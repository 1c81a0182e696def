/*
 * Holds one screen object's scripts in two sets: ScriptClass fields for events and ScriptProperty
 * fields for properties.
 */
using System;

namespace GraphicModule
{
	/// <summary>The event scripts and property scripts of one screen object; each may be null.</summary>
	public class ExpandScript
	{
		/// <summary>
		/// Event scripts: left and right mouse button down and up, mouse enter, leave and move, key
		/// down and selection change.
		/// </summary>
		public ScriptClass scriptMouseLeftDown;
		public ScriptClass scriptMouseLeftUp;
		public ScriptClass scriptMouseRightDown;
		public ScriptClass scriptMouseRightUp;
		public ScriptClass scriptMouseEnter;
		public ScriptClass scriptMouseLeave;
		public ScriptClass scriptMouseMove;
		public ScriptClass scriptEventKeyDown;
		public ScriptClass scriptEventSelChange;

		/// <summary>
		/// Property scripts, one field for each of size, location, visibility, animation speed,
		/// colors, line thickness, blinking and rotation.
		/// </summary>
		public ScriptProperty scriptSizeWidth;
		public ScriptProperty scriptSizeHeight;
		public ScriptProperty scriptLocationX;
		public ScriptProperty scriptLocationY;
		public ScriptProperty scriptVisible;
		public ScriptProperty scriptAnimationSpeed;
		public ScriptProperty scriptColorLine;
		public ScriptProperty scriptColorFill;
		public ScriptProperty scriptColorText;
		public ScriptProperty scriptColorBack;
		public ScriptProperty scriptThickLine;
		public ScriptProperty scriptBlinking;
		public ScriptProperty scriptRotate;
	}
}
