/*
 * These AmbClosureAtom members carry out steps of a rewriting rule over field declarations. The
 * statement steps read and assign environment variables: they drop the final modifier from
 * NewModifiers, reset HasFinalModifier, and queue a warning built from FieldDecls onto the
 * statements control. The matcher steps walk a list of field declarations and bind its parts into
 * a Frame. Each matcher returns that Frame as a one-solution stream on success, or
 * KStream.theEmptyStream on failure. Further solutions are produced lazily by interleaving with a
 * GenericPromise.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using JavaTypeNames = Zenletia.Evaluator.FieldDeclarations.JavaTypeNames;
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	public partial class AmbClosureAtom : ClosureAtom
	{
		public Flowable RemoveFinalModifier(Environment env, Globals globals)
		{
			// The conditional on InsideFunction is forced here so that its effects happen before
			// NewModifiers is reassigned below.
			env.lookupVariable(SymbolRegistry.InsideFunctionSymbol).flatmap(
				new ifinternalfunction(0x306, 0x305, this, env, globals)).forceAllSolutions();
			// This calls Final with no arguments and wraps the result in a one-element argument
			// list for Segment. The value of NewModifiers minus that segment, computed by
			// SegmentMinus, is stored back into NewModifiers.
			return env.setVariable(SymbolRegistry.NewModifiersSymbol, env.lookupVariable(SymbolRegistry.SegmentMinusSymbol).apply(env.lookupVariable(SymbolRegistry.NewModifiersSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.FinalSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
		}
		
		public Flowable ClearFinalAndLogDeclarations(Environment env, Globals globals)
		{
			// Forcing makes the assignment run even though its stream is discarded.
			env.setVariable(SymbolRegistry.HasFinalModifierSymbol, Globals.FALSE).forceAllSolutions();
			// The queued pre-statement prints the LogDeclChanged1003 warning. Its text is the
			// string-append of the MapSegment of closure 9 over FieldDecls.
			return MUtils.theexecuting(new Compound(SymbolRegistry.AddPreStatsSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(env.lookupVariable(SymbolRegistry.PrintWarningSymbol).apply(env.lookupVariable(SymbolRegistry.LogDeclChanged1003Symbol).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(new AmbClosureAtom(9, env, globals).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.FieldDeclsSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		public Flowable BindFieldArgumentA(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// This accepts exactly one argument and binds it to X. For example, (a) yields a frame
			// with X=a, while () or (a b) yield no solution.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable FormatFieldNameA(Environment env, Globals globals)
		{
			// The result is the Name of the bound X, obtained via theexecuting, with
			// JavaTypeNames.Space appended.
			return env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(MUtils.theexecuting(new Compound(SymbolRegistry.NameSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.XSymbol)).cross(Compound.consFunc, JavaTypeNames.Space.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable LogDeclarationsAndCheckTarget(Environment env, Globals globals)
		{
			// This queues the same warning as ClearFinalAndLogDeclarations, but maps closure 8 and
			// leaves HasFinalModifier unchanged. It is forced so the logging runs before the
			// Tl/CSharp equality test selects a branch.
			MUtils.theexecuting(new Compound(SymbolRegistry.AddPreStatsSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(env.lookupVariable(SymbolRegistry.PrintWarningSymbol).apply(env.lookupVariable(SymbolRegistry.LogDeclChanged1003Symbol).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(new AmbClosureAtom(8, env, globals).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.FieldDeclsSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.EqualSymbol).apply(env.lookupVariable(SymbolRegistry.TlSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.CSharpSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(0x304, 0x303, this, env, globals));
		}
		
		public Flowable BindFieldArgumentB(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// This is the same one-argument binding rule as BindFieldArgumentA.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable FormatFieldNameB(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(MUtils.theexecuting(new Compound(SymbolRegistry.NameSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.XSymbol)).cross(Compound.consFunc, JavaTypeNames.Space.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable MatchFieldDeclSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom matches; its segment value is matched as a list.
			if (exp is SegmentAtom)
				return MatchFieldDeclList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFieldDeclList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The segment starts at the head of the list, so it is initially empty.
			return MatchSegmentFrom(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable saveresult = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			// The binding holds the same SegmentAtom that setEnd mutates in the loop, so Step3
			// always covers the elements before exp. For (d1 d2 d3), the loop reaches exp=(d3),
			// and Step3 then spans d1 d2.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Step3Symbol, seg));
			while (exp != Compound.nil)
			{
				// A solution needs exactly one remaining element. The promise resumes from exp
				// with saveframe, which lacks Step3, so the resumed search can rebind Step3 for
				// later positions.
				if ((saveresult = MatchLastElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return saveresult.interleave(
						new GenericPromise(this, 0x27,
							new object[] {exp, iseg, saveframe, env, globals}));
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// This runs only after the loop reaches nil, and on nil MatchLastElement yields no
			// solution. An empty list or a failing last element therefore ends with the empty
			// stream.
			return MatchLastElement(exp, cframe, env, globals);
		}

		public Flowable MatchLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a one-element list succeeds, and its element is matched as a FieldDecl.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFieldDecl(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFieldDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result means exp has the FieldDecl functor; its arguments are the cdr.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FieldDeclSymbol)) != null)
				return MatchFieldDeclArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFieldDeclArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// This requires exactly three arguments. For (FieldDecl n 0 v), Name=n and Dims=0 are
			// bound, and v is tried as the variable. Two or four arguments give no solution.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.DimsSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchVariableAlternatives(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchVariableAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable saveresult = null;
			// The regular-variable test is tried first, and the alternative held by the promise is
			// interleaved after it. The promise gets saveframe so the alternative starts from the
			// same bindings.
			saveresult = MatchRegularVariable(exp, cframe, env, globals);
			return saveresult.interleave(
				new GenericPromise(this, 0x26,
					new object[] {exp, saveframe, env, globals}));
		}
		
		public Flowable MatchCheckedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Exp is bound first, so CheckExpressionType can read it.
			return CheckExpressionMatch(BindExpression(exp, cframe, env, globals), env, globals);
		}
		
		public Flowable MatchRegularVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// On success the frame is returned unchanged; no new binding is added.
			if (!AMHelper.isType(SymbolRegistry.VjRegularVarSymbol, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable CheckExpressionMatch(Flowable matchresult, Environment env, Globals globals)
		{
			// An already failed match skips the check.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable archeck;
			// The check runs in env extended with the match bindings.
			archeck = EvaluateCheck(env.adjoin((Frame) matchresult), globals);
			if (archeck == KStream.theEmptyStream)
				archeck = KStream.theEmptyStream;
			else if (archeck.isSingletonStream())
				if (archeck != Globals.FALSE)
					archeck = matchresult;
				else
					archeck = KStream.theEmptyStream;
			else
				archeck = archeck.flatmap(
					new GenericInternalFunction(this, 0x25, new object[] {matchresult}));
			return archeck;
		}
		
		public Flowable EvaluateCheck(Environment env, Globals globals)
		{
			return CheckExpressionType(env, globals);
		}
		
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ExpSymbol, (Sexp) exp));
			// Binding Exp always succeeds with one solution.
			return cframe;
		}
		
		public Flowable CheckExpressionType(Environment env, Globals globals)
		{
			// Only the first value of Exp is examined.
			Sexp arhead = env.lookupVariable(SymbolRegistry.ExpSymbol).getHead();
			Flowable result = null;
			Frame savebindings = PairFrame.nil;
			// This is a search with the atom-type matcher under ExpSearch. Any solution makes the
			// check TRUE.
			if ((result = new MatchSchArgs().apply(new SchMatcherFuncList(new AtomTypeMatcher(), null), arhead, savebindings, env, globals).flatmap(new SchMatcherInternalFunction(SymbolRegistry.ExpSearchSymbol, new SchMatcherFuncList(new AtomTypeMatcher(), null), arhead, env))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Globals.TRUE;
			}
			else if ((result = MatchFallback(arhead, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// The given frame is returned as the only solution, with no new bindings.
			return cframe;
		}
	}
}
