/*
 * Matches a call's arguments against a fixed pattern and passes the resulting bindings, with the
 * globals, to another method that produces the returned flowable.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	
	public partial class com_ms_wfc_ui_Font_Font : ClosureAtom
	{
		public com_ms_wfc_ui_Font_Font(Environment env) : base(env) {
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment bindings = null;
			// Whatever this match returns, null included, goes straight to m21792; nothing here
			// checks it.
			bindings = MUtils.mmpat(Zenletia.JLCA.Maps.Atoms2.xxxx.z117041, args, env);
			return m21792(bindings, globals);
		}
	}
}
