/*
 * Rewrites a struct directive into generated output. Applied to exactly one argument, it makes
 * sure the import list held in ImportSegmentVar contains an import of the interop services
 * namespace, resets the offset map, and builds a layout form from the Modifier and PackingSize
 * bindings. The import check splits the import segment at each matching import form, binding
 * FirstString to the elements before it and SecondString to those after it. Further splits are
 * searched lazily through call label 1, and the flatmap continuation re-enters through call label
 * 0.
 */
namespace Zenletia.JLCA.ComInteropRules
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	
	public class ComStructTrans : ClosureAtom
	{
		/// <summary>
		/// Selects which body apply runs; execbody in ComStructDirective creates the closure with
		/// 0, the only id apply handles.
		/// </summary>
		private int closureid = 0;
		
		public ComStructTrans(int cid, Environment env, Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retvalue = null;
			Flowable ret = null;
			switch (closureid)
			{
				
				case 0:  {
						ret = MatchTransArgs(args, env, globals);
						// MatchTransArgs fails only when the argument count is not one, and then
						// the result depends on exp: the CallXOperator symbol gives no solutions,
						// any other symbol is returned unchanged, and anything else raises.
						if (ret != KStream.theEmptyStream)
							retvalue = TransBody(env.adjoin((Frame) ret.getHead()), globals);
						else
							if (exp == ComSymbols.CallXOperator)
								retvalue = KStream.theEmptyStream;
							else if (exp is SymbolAtom)
								retvalue = exp;
							else
								throw new UnknownErrorException(exp == null?("Out of the language"):exp.ToString());
						break;
					}
				}
			return retvalue;
		}
		
		public Flowable MatchTransArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Binds the single argument to TlAtom; TransBody does not read it.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ComSymbols.TlAtom, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchPercentImport(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentImport)) != null)
				return MatchInteropNamespace(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSecondSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchImportSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchImportSequence(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable TransBody(Environment env, Globals globals)
		{
			// Forcing the stream makes the import update take effect now, before the struct form
			// is built.
			EnsureInteropImport(env, globals).forceAllSolutions();
			// Resets ComStructMapOffsetVar to Segment applied to an empty argument list.
			env.setVariable(ComSymbols.ComStructMapOffsetVar, env.lookupVariable(ComSymbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
			// Returns Segment of one form: PercentComStruct applied to LayoutSequential, to the
			// string made by appending CharSetPrefix to the capitalised Modifier, and to Format
			// applied to nil, TildeAlias and PackingSize. Modifier and PackingSize are looked up
			// by name, so env must bind them, as the frames from ComStructDirective.match do.
			return env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.PercentComStruct).apply(MarshalAtoms.LayoutSequential.cross(Compound.consFunc, env.lookupVariable(ComSymbols.StringAppend).apply(MarshalAtoms.CharSetPrefix.cross(Compound.consFunc, env.lookupVariable(ComSymbols.StringCapitalize).apply(env.lookupVariable(ComSymbols.Modifier).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(ComSymbols.Format).apply(((Sexp) Compound.nil).cross(Compound.consFunc, MarshalAtoms.TildeAlias.cross(Compound.consFunc, env.lookupVariable(ComSymbols.PackingSize).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		public Flowable EnsureInteropImport(Environment env, Globals globals)
		{
			Sexp exp2 = env.lookupVariable(ComSymbols.ImportSegmentVar).getHead();
			Flowable ret = null;
			Frame cframe = PairFrame.nil;
			// When the current import segment already contains the interop namespace import,
			// nothing is added and nil is returned.
			if ((ret = MatchImportSegment(exp2, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) ret.getHead());
				return Compound.nil;
			}
			else
				if ((ret = MatchAnyImports(exp2, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) ret.getHead());
					return env.setVariable(ComSymbols.ImportSegmentVar, env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.ImportSegmentVar).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.PercentImport).apply(MarshalAtoms.InteropServicesNamespace.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
				}
				else
					return Globals.FALSE;
		}
		
		public Flowable MatchAnyImports(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Accepts any expression and returns the given frame unchanged.
			return cframe;
		}
		
		public Flowable MatchImportSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFirstSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchInteropNamespace(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only a single argument that is equal, by equalp, to
			// InteropServicesNamespace.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(MarshalAtoms.InteropServicesNamespace))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame aframe = cframe;
			Flowable ret = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ComSymbols.FirstString, segment));
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((ret = MatchImportAndRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return ret.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, aframe, env, globals}));
			// Here exp is nil, so this yields the empty stream.
			return MatchImportAndRest(exp, cframe, env, globals);
		}
		
		public Flowable MatchImportAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchPercentImport(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// SecondString is the segment from exp to the end of the list; iseg is not used.
			return cframe = cframe.addBinding(new Binding(ComSymbols.SecondString, new SegmentAtom(exp, Compound.nil)));
		}
		
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				
				case 0:  {
						ret = MatchRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					}
				
				// Resumes MatchFirstSegment just past the position stored in state[0], and
				// state[2] is the frame without FirstString, so a fresh FirstString binding is
				// added to it.
				case 1:  {
						ret = MatchFirstSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					}
				}
			return ret;
		}
	}
}
