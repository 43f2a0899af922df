/*
 * Binds the closure's arguments under z158179 and matches the head of that binding against a first
 * pattern that accepts any expression, then runs the first clause body. The body runs one call for
 * its side effects, then returns the result of applying the m58188 value to the constant m57982.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_jp01_nmtq;
namespace Zenletia.JLCA.Maps {
	/// <summary>
	/// Summary description for com_ms_wfc_io_TextWriter.
	/// </summary>
	public class com_ms_wfc_io_TextWriter : ClosureAtom {
		public com_ms_wfc_io_TextWriter(Environment env) : base(env)
		{		
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment v;
			// mmpat binds the argument list to z158179 in a new environment, and matchClauses
			// reads it back from there rather than from args.
			v=MUtils.mmpat(xxxx.z158179,args,env);
			return matchClauses(v,globals);
		}

		public Flowable matchClauses(Environment env,Globals globals) {
			Sexp p2=env.lookupVariable(xxxx.z158179).getHead();
			Flowable temp=null;

			// Clauses are tried in order. A pattern fails by returning KStream.theEmptyStream. On
			// success, the head of the returned stream is the binding frame, which is adjoined to
			// env before the body runs.
			if((temp=matchFirstPattern(p2,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
				env=env.adjoin((Frame)temp.getHead());
				return firstClauseBody(env,globals);
			}
			else if((temp=matchDefaultPattern(p2,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
				env=env.adjoin((Frame)temp.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;


		}

		public Flowable matchDefaultPattern(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}

		public Flowable firstClauseBody(Environment env,Globals globals) {
			// Argument lists are built by consing onto Compound.nil. forceAllSolutions makes this
			// call run to completion, and its result is discarded.
			MUtils.theexecuting(new Compound(xxxx.m58184,Compound.nil),env.lookupVariable(xxxx.z158185)).apply(env.lookupVariable(xxxx.m58186).apply(env.lookupVariable(xxxx.z158187).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).forceAllSolutions();
			return env.lookupVariable(xxxx.m58188).apply(((Sexp)xxxxx.m57982).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals);

		}

		/// <summary>
		/// Accepts any expression and binds nothing by returning the incoming frame unchanged.
		/// </summary>
		public Flowable matchFirstPattern(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}

	}
}
