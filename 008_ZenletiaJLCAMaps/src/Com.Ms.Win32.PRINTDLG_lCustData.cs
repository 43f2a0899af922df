/*
 * Evaluates one call form: the head of the arguments bound to m8 must be an m30 form with exactly
 * two arguments. On a match, display passes the first argument through the closure bound to m32
 * and hands that result, with the constant z163, to the closure bound to m16. apply binds the
 * arguments, evaluate dispatches between matchFunctor and the matchAny fallback, and bindArguments
 * fills the frame. A failed functor match returns Compound.nil, or Globals.FALSE if the matchAny
 * frame is the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using SYM = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq;
namespace Zenletia.JLCA.Maps
{
		public class com_ms_win32_PRINTDLG_lCustData:ClosureAtom
		{
				public com_ms_win32_PRINTDLG_lCustData(Environment env):base(env)
				{
				}
				override public Flowable apply(Compound args, Flowable exp, Globals globals)
				{
						Environment internalEnv32_=null;
						// The arguments are bound to m8 in an environment taken from the closure's
						// env; evaluate reads only the head of m8.
						internalEnv32_=MUtils.mmpat(
							SYM.xxxx.m8,args,env);
						return evaluate(
							internalEnv32_,globals);
				}
				public Flowable evaluate(Environment env,Globals globals)
				{
						Sexp A=env.lookupVariable(
							SYM.xxxx.m8).getHead();
						Flowable Result=null;
						Frame Frame=PairFrame.nil;
						// A frame result carries the bindings for m26 and z127, and adjoining it
						// makes them visible to display; the empty stream means the form did not
						// match.
						if((Result=matchFunctor(A,Frame,env,globals))!=KStream.theEmptyStream)
						{
								env=env.adjoin(
										(Frame)Result.getHead());
								return display(env,globals);
						}
						else
						{
								// matchAny returns the frame it is given unchanged, here
								// PairFrame.nil, and this test compares that frame with the empty
								// stream.
								if((Result=matchAny(A,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
								{
										env=env.adjoin(
												(Frame)Result.getHead());
										return Compound.nil;
								}
								else
										return Globals.FALSE;
						}
				}
				public Flowable matchAny(Sexp expr,Frame cframe,Environment env,Globals globals)
				{
						return cframe;
				}
				public Flowable display(Environment env,Globals globals)
				{
						// The z113 call on the m2680 value is forced to all its solutions before
						// the returned expression is built.
						env.lookupVariable(
								SYM.xxxx.z113).apply(env.lookupVariable(
										SYM.xxxx.m2680).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
						// The value passed to m16 is a two-element list: the result of m32 on m26,
						// followed by z163.
						return env.lookupVariable(
								SYM.xxxx.m16).apply(env.lookupVariable(
										SYM.xxxx.m32).apply(env.lookupVariable(
												SYM.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,
								((Sexp)SYM.xxxxx.z163).cross(Compound.consFunc,Compound.nil)),null,globals);
				}
				public Flowable matchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
				{
						if((exp=WfeHelper.wfeFunctorCheckExpression(exp,
								SYM.xxxx.m30))!=null)
								return bindArguments(
										((Compound)exp).cdr,cframe,env,globals);
						else
								return KStream.theEmptyStream;
				}
				public Flowable bindArguments(Compound exp,Frame cframe,Environment env,Globals globals)
				{
						// For example, (m30 a b) has a cdr of length 2, which binds m26 to a and
						// z127 to b; any other length fails.
						if(exp.Length() == 2)
						{
								cframe=cframe.addBinding(new Binding(
										SYM.xxxx.m26,(Flowable)exp.car));
								exp=exp.cdr;
								cframe=cframe.addBinding(new Binding(
										SYM.xxxx.z127,(Flowable)exp.car));
								exp=exp.cdr;
								return cframe;
						}
						else
								return KStream.theEmptyStream;
				}
		}
}
