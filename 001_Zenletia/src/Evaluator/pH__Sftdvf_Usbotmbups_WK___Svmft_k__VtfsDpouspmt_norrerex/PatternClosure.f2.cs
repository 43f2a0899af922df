using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	public partial class PatternClosure : ClosureAtom
	{
		/// <summary>
		/// Argument binder of closure 0, in the shape of BindLeadingPair: exactly two arguments,
		/// the class info and the property name that Evaluate reads.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame fenv = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr != Compound.nil && exp.cdr.cdr == Compound.nil)
			{
				fenv = fenv.addBinding(new Binding(SymbolAtoms.ClassInfoSymbol, (Flowable)exp.car));
				fenv = fenv.addBinding(new Binding(SymbolAtoms.PropertyNameSymbol, (Flowable)exp.cdr.car));
				return fenv;
			}
			return KStream.theEmptyStream;
		}
	}
}
