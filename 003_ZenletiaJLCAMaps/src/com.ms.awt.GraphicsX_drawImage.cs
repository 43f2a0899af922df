/*
 * Matches an expression whose functor is xxxx.m4934 and turns its arguments into variable
 * bindings, giving a stream of frames, or the empty stream when nothing matches. The first
 * argument must itself be a compound with functor xxxx.z14931 and two arguments, and exactly
 * eleven more arguments must follow it. Matching runs as a chain: m7554 checks the outer functor,
 * z17553 splits the arguments, and z17551 with m7550 binds the inner pair. Each frame that results
 * is then passed back through call with label 0, and z17549 binds the remaining arguments.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx;

namespace Zenletia.JLCA.Maps
{
	
	public partial class com_ms_awt_GraphicsX_drawImage:ClosureAtom
	{
		public  Flowable  m7554(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// wfeFunctorCheckExpression gives null when the functor differs, and the empty stream
			// then stands for no match; on success only the argument list (cdr) goes on.
			if( (System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4934))!=null)return z17553((exp as Compound).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public  Flowable  z17553(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// An empty argument list cannot hold the required first argument, so it fails here.
			if( ((System.Object) exp) != Compound.nil)
			{
				// The state array order (rest, env, globals) must match the casts in call; flatmap
				// runs label 0 once for each frame the first argument yields.
				return z17551(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new System.Object[]{exp.cdr, env, globals}));
			}
			else return KStream.theEmptyStream;
		}
		
		public  Flowable  z17549(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Twelve arguments in all: the first one plus eleven here; with ten left, say, nothing
			// is bound and the empty stream is returned.
			if( exp.Length() == 11)
			{
				// Each step binds the current head and then advances exp, so the n-th name gets
				// the n-th remaining argument; cframe is reassigned because addBinding returns the
				// extended frame.
				cframe = cframe.addBinding(new Binding(xxxx.z15119, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m5120, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m5150, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m6582, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m6772, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m7308, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z17309, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m7310, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z17311, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m7312, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m7552, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		public  Flowable  z17551(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Same functor check as m7554, applied to the first argument with xxxx.z14931.
			if( (System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14931))!=null)return m7550((exp as Compound).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public  Flowable  m7550(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// The inner compound must have exactly two arguments, bound in order.
			if( exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z14927, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m4928, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		public  override Flowable call(System.Int32 label, System.Object[] state, Sexp arg)
		{
			System.Object avar = null;
			switch(label)
			{
				case 0:
					// Label 0 is the continuation set up in z17553; arg is the frame from the
					// first-argument match.
					avar = this.z17549((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				
				case 1:
					// Labels 1 to 5 use the same state layout and are dispatched the same way.
					avar = this.m7564((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				
				case 2:
					avar = this.m7572((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				
				case 3:
					avar = this.m7580((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				
				case 4:
					avar = this.m7588((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				
				case 5:
					avar = this.m7596((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				
			}
			return (Flowable)avar;
		}
	}
}
