/*
 * Installs a type constructor that accepts a one-argument form, and sets up a Type value and two
 * Trans closures in the runtime environment. Load declares the VjExpression type and binds both
 * the given functor and VjExpression to one new instance. When the body runs, execbody resets Type
 * and binds GetExpType, then sets Type by testing TargetLanguage against Vb7 and dispatching
 * through ifmethod labels, and finally binds Trans twice. match supplies the Value binding that
 * CheckValue reads.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures4
{
	public  class DefineLoader : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// The type is declared first, before the constructor binds VjExpression to the instance;
		/// functor is then bound to that same instance, and defineVariable's result becomes the
		/// load's stream.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Load(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			env.declareType(Zenletia.JLCA.Closures4.SymbolNames.VjExpression);
			return env.defineVariable(functor, new Zenletia.JLCA.Closures4.DefineLoader(env, globals));
		}
		
		/// <summary>
		/// Order matters: InitBody stores nil in Type and binds GetExpType, and the assignment
		/// below then overwrites that nil; both Trans closures are bound only after Type has its
		/// value.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			InitBody(env, globals).forceAllSolutions();
			// IsEqual receives the list (TargetLanguage Vb7), built by cross with consFunc, and
			// its result is flatmapped into ifinternalfunction with labels 1962 and 1961. In
			// ifmethod those labels lead to the CheckValue path and to DollarChar.
			// forceAllSolutions drives the whole stream, so Type is set before this method
			// returns.
			env.setVariable(Zenletia.JLCA.Closures4.SymbolNames.Type, ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.IsEqual)).apply(((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.TargetLanguage)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) Zenletia.JLCA.Closures4.SymbolNames.Vb7).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1962, 1961, this, env, globals))).forceAllSolutions();
			// Both closures share the Trans symbol; the id decides which argument each accepts in
			// DefineLoaderClosure.apply: 1 accepts Vb7, 2 accepts Csharp.
			env.defineVariable(Zenletia.JLCA.Closures4.SymbolNames.Trans, new Zenletia.JLCA.Closures4.DefineLoaderClosure(1, env, globals));
			env.defineVariable(Zenletia.JLCA.Closures4.SymbolNames.Trans, new Zenletia.JLCA.Closures4.DefineLoaderClosure(2, env, globals));
		}
		
		/// <summary>
		/// Returns TRUE only when MatchStringValue accepts the head of Value; both other branches
		/// return FALSE, so MatchAny never changes the outcome. Example: a four-character string
		/// whose first two characters equal EscapeMarker gives TRUE, a number or a three-character
		/// string gives FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp compoundexp = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.Value)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((flow = MatchStringValue(compoundexp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) flow.getHead()));
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else if ((flow = MatchAny(compoundexp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) flow.getHead()));
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return cframe;
		}
		
		/// <summary>
		/// Only string atoms are considered, turned into a character list so MatchMarkedChars can
		/// walk them with car and cdr; any other expression yields the empty stream, meaning no
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
				return MatchMarkedChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly four elements whose first two equal EscapeMarker; the last two are not
		/// checked. Success returns cframe unchanged, failure the empty stream. Example: a
		/// five-element list fails at the Length test before any marker is compared.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkedChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp.Length() == 4)
			{
				if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car).equalp(Zenletia.JLCA.Closures4.Markers.EscapeMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					exp = exp.cdr;
					if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car).equalp(Zenletia.JLCA.Closures4.Markers.EscapeMarker))
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
					{
						exp = exp.cdr;
						exp = exp.cdr;
						exp = exp.cdr;
						return cframe;
					}
				}
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Resets Type to nil, then binds GetExpType to closure id 0, whose CalcTypeBody tests Type
		/// with IsNull; execbody forces the returned stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			((Sexp) env.defineVariable(Zenletia.JLCA.Closures4.SymbolNames.Type, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			return env.defineVariable(Zenletia.JLCA.Closures4.SymbolNames.GetExpType, new Zenletia.JLCA.Closures4.DefineLoaderClosure(0, env, globals));
		}
		
		/// <summary>
		/// Accepts a list of exactly one element and binds it to Value in a fresh frame. Example:
		/// (x) gives a frame holding Value = x; () and (x y) give the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Closures4.SymbolNames.Value, exp.car)));
				return frame;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Targets for the ifinternalfunction objects built in execbody and in case 1962; a label
		/// not listed returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 1961: 
					result = ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.DollarChar)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
					break;
				
				case 1962: 
					// Nested choice: CheckValue's TRUE or FALSE is flatmapped into labels 1960
					// (DollarByte) and 1959 (DollarInteger), each called with no arguments.
					result = CheckValue(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1960, 1959, this, env, globals));
					break;
				
				case 1959: 
					result = ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.DollarInteger)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
					break;
				
				case 1960: 
					result = ((Flowable) env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.DollarByte)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
					break;
				}
			return result;
		}
		/// <summary>
		/// The base receives DollarCharHex; the instance records VjExpression as its type and binds
		/// VjExpression to itself in e.
		/// </summary>
		public DefineLoader(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(Zenletia.JLCA.Closures4.SymbolNames.DollarCharHex)
		{
			env = e;
			globals = g;
			type = Zenletia.JLCA.Closures4.SymbolNames.VjExpression;
			e.defineVariable(Zenletia.JLCA.Closures4.SymbolNames.VjExpression, this);
		}
	}
}
