/*
 * Keeps shared string atoms as static fields, each built once when the class is first touched, so
 * other code reads the same atom object instead of making a new one for each use.
 */
namespace Zenletia.JLCA.Maps.SymbolKeys
{
	
	using System;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	
	/// <summary>
	/// The names the winj maps write out: the class, as "winj_Fields", and each constant of it under
	/// that prefix, as the other win32 constant maps spell them.
	/// </summary>
	public partial class KeyHolder
	{
		/// <summary>
		/// The bare prefix atom; the two below repeat its exact text, then a dot and a constant
		/// name, so changing this spelling means changing them too.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m25008 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winj_Fields");
		/// <summary>
		/// Each constant atom carries the full dotted name as one string rather than being joined
		/// from the prefix at run time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m25022 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winj_Fields.JOB_ACCESS_ADMINISTER");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m25032 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winj_Fields.JOB_CONTROL_CANCEL");
	}
}
