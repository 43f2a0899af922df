/*
 * Matches the call arguments into an environment, then tries an alternative that accepts a
 * functor-shaped expression with exactly two arguments and binds them to z112773 and m12774. If
 * that fails, it falls back to one that returns its frame unchanged and leads to Compound.nil. On
 * a match the bindings are adjoined, and m17660 uses z112773's bound value to build the result
 * after a forced call made for its effects. Globals.FALSE is returned when both alternatives yield
 * the empty stream.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using PatternVars = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using PatternConsts = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{

			///<summary>
			/// Pattern closure for com.ms.win32.MIDISTRMBUFFVER.dwMid.
			///</summary>
			public  class com_ms_win32_MIDISTRMBUFFVER_dwMid
: ClosureAtom
{
			///<summary>
			/// Generic constructor with arguments
			///</summary>
			public  com_ms_win32_MIDISTRMBUFFVER_dwMid( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base(env) {}
			
			//overriding apply method
			///<summary>
			/// overrides ClosureAtom.apply
			///</summary>
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				//args = mmpat (m12756)
				Environment matchedEnv;
				#region pattern embedded exps 

				matchedEnv = MUtils.mmpat(PatternVars.m12756, args, env);	

				#endregion
				return z117657(matchedEnv, globals);
			} // com_ms_win32_MIDISTRMBUFFVER_dwMid.apply...

			public Flowable z117657(Environment env, Globals globals)
			{
				Sexp locals = env.lookupVariable( PatternVars.m12756 ).getHead();
				Flowable result = null;
			//try z117659
			Frame emptyFrame = PairFrame.nil;
			// The two-argument match is tried first, so the fallback runs only for input it
			// rejects.
			if( (result = z117659(locals, emptyFrame, env, globals)) != KStream.theEmptyStream) {
				#region plain body section

				// Adjoining this frame is what lets m17660 look up z112773 and get the first
				// matched argument.
				env = env.adjoin(((Frame) result.getHead()));
				return m17660(env, globals);
				#endregion plain body section
			} else if( (result = m17662(locals, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				#region plain body section

				env = env.adjoin(((Frame) result.getHead()));
				return Compound.nil;
				#endregion plain body section
			}

		return Globals.FALSE;
			}

			#region predicate impl section

			public Flowable m17662(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
				return cframe;
			}
			public Flowable m17660(Environment env, Globals globals)
			{
				// Forces z112761 on a one-element list holding m17650's value before the result is
				// built; its own result is discarded.
				env.lookupVariable( PatternVars.z112761 ).apply(env.lookupVariable( PatternVars.m17650 ).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ), null, globals).forceAllSolutions();
			// z112779 receives a one-element list with the first matched argument; its result and
			// constant z117661 then form the two arguments of z112763.
			return env.lookupVariable( PatternVars.z112763 ).apply( env.lookupVariable( PatternVars.z112779 ).apply( env.lookupVariable( PatternVars.z112773 ).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ), null, globals).cross( (InternalFunction) Compound.consFunc,((Sexp) PatternConsts.z117661).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ) ), null, globals);
			}

			#endregion predicate impl section
			#region Predicate1 impl section (functor_with_cut)

			public Flowable z117659(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A failed functor check gives null and the empty stream; otherwise only the
				// arguments after the head are passed on.
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternVars.z112777) ) != null) return  m17658(((Compound)exp).cdr,  cframe, env, globals );
				return KStream.theEmptyStream;
			}

			public Flowable m17658(Compound exp,  Frame cframe, Environment env, Globals globals)
			{
				// For arguments (a b), z112773 gets a and m12774 gets b; lists of length 0, 1, or
				// 3 and more produce the empty stream, so the fallback is tried.
				if(exp.Length()  == 2) {
					cframe = cframe.addBinding(new Binding(PatternVars.z112773, (Flowable) ((Compound) exp).car ));
					exp = (Compound) exp.cdr;
					cframe = cframe.addBinding(new Binding(PatternVars.m12774, (Flowable) ((Compound) exp).car ));
					exp = (Compound) exp.cdr;
					return cframe;
				} else return KStream.theEmptyStream;
			}

			#endregion Predicate1 impl section (functor_with_cut)
			} // com_ms_win32_MIDISTRMBUFFVER_dwMid...
}
