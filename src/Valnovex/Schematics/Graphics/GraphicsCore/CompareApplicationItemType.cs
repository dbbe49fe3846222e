/*
 * An action rule that is set up with a graphic and an application item, either through the
 * constructor or the properties, before Validate is called. Validate then reports whether the two
 * types are equal. Name and Type come from BaseActionRule, and both constructors set them to their
 * default values.
 */
using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
	/// <summary>
	/// This rule checks that the graphic's application item type matches
    /// the type of the application item
	/// </summary>
	[CLSCompliant(true)]
	public class CompareApplicationItemType : BaseActionRule
	{
		#region Private Members

        private IApplicationItem _applicationItem;
        private IGraphic _graphic;

		#endregion

		#region Public Properties

        public IApplicationItem ApplicationItem
        {
            get 
            {
                return _applicationItem;
            }
            set 
            {
                _applicationItem = value;
            }
        }

        public IGraphic Graphic
        {
            get 
            {
                return _graphic;
            }
            set 
            {
                _graphic = value;
            }
        }

		#endregion

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public CompareApplicationItemType()
		{
            Name = ActionRuleName.Default;
            Type = ActionRuleType.Default;
        }

        public CompareApplicationItemType(IGraphic graphic, IApplicationItem applicationItem)
        {
            Name = ActionRuleName.Default;
            Type = ActionRuleType.Default;

            // A null argument leaves its field null, just as the parameterless constructor does,
            // so the matching property must be set before Validate is called.
            if (graphic != null)
            {
                _graphic = graphic;
            }

            if (applicationItem != null)
            {
                _applicationItem = applicationItem;
            }
        }
		#endregion

		#region Overrides

        public override bool Validate()
        {
            // Both properties must be non-null here, because a missing graphic or item throws a
            // NullReferenceException rather than returning false.
            if (Graphic.ApplicationItemType == ApplicationItem.Type)
            {
                return true;
            }
            return false;
        }
		#endregion
	}
}
