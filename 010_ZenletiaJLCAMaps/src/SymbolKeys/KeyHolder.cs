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
	using IStringConstant = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SimpleStrings.IStringConstant;
	using KSymbol = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.KSymbol;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using MPat = Zenletia.Kablok.Runtime.matcher.MPat;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using StackableStrings = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SimpleStrings.StackableStrings;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Qmode0p = Zenletia.Kablok.Runtime.evaluator.streams.Qmode0p;
	using StreamBlock = Zenletia.Kablok.Runtime.evaluator.streams.StreamBlock;
	
	public partial class KeyHolder
	{
	}
}
