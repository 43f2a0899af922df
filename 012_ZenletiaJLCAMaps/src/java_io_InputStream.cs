/*
 * Dispatches a call over two pattern clauses tried in order. apply binds the incoming arguments
 * under m20458 in the closure's environment, and evaluateBody takes the head of that value as the
 * subject. The first clause whose matcher returns something other than KStream.theEmptyStream
 * decides the result: the first applies the function bound to m20462 to a list built from the
 * constant m21372, and the second yields Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public class java_io_InputStream : ClosureAtom
	{
		public java_io_InputStream(Environment env) : base(env)
		{}
		public override Flowable apply( Compound args, Flowable exp, Globals globals)
		{
			var argsEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
			return evaluateBody(argsEnv, globals);
		}
		public Flowable evaluateBody(Environment env, Globals globals)
		{
			var subject = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458 ).getHead();
		        Flowable match;
		        // matchFirstClause hands back the frame it is given (PairFrame.nil), so this
		        // branch is taken whenever that frame differs from KStream.theEmptyStream; the
		        // second clause and the FALSE fallback are reached only otherwise.
		        if( KStream.theEmptyStream != (match = matchFirstClause(subject, PairFrame.nil, env, globals)) )
		        {
		            env = env.adjoin(( Frame )match.getHead());
		            return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462 ).apply( ( ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m21372 ).cross( ( InternalFunction )Compound.consFunc, ( Flowable )Compound.nil ),null,globals );
		        }
		        else if( KStream.theEmptyStream != (match = matchSecondClause(subject, PairFrame.nil, env, globals)) )
		        {
		            env = env.adjoin(( Frame )match.getHead());
		            return (Compound)Compound.nil;
		        }
		        else
		        {
		            // All patterns failed; match failure
		            return Globals.FALSE;
		        }
		}
		/// <summary>
		/// Neither matcher looks at expr; both succeed with the caller's frame unchanged, so a
		/// matching clause adds no bindings to env.
		/// </summary>
		public Flowable matchSecondClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			var local_env = cframe;
			return local_env;
		}
		public Flowable matchFirstClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			var local_env = cframe;
			return local_env;
		}
	}
}
