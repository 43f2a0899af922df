/*
 * Matches a call whose m8 head is an m30 form with exactly two arguments and builds the answer
 * from the first argument and the constant z12775. apply binds the arguments and calls evaluate.
 * evaluate tries matchFunctor, which checks the form and lets bindArguments build a frame of m26
 * and z127. On success, display first forces the z113 call on m2680, then returns m16 applied to
 * the m32 result and z12775. Otherwise, the frame from matchAny yields Compound.nil or
 * Globals.FALSE.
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
		public class com_ms_win32_PRINTDLG_lpfnPrintHook:ClosureAtom
		{
				public com_ms_win32_PRINTDLG_lpfnPrintHook(Environment env):base(env)
				{
				}
				override public Flowable apply(Compound args, Flowable exp, Globals globals)
				{
						Environment internalEnv33_=null;
						// mmpat puts the incoming arguments under m8, based on the closure's env;
						// only the head of that value is examined.
						internalEnv33_=MUtils.mmpat(
							SYM.xxxx.m8,args,env);
						return evaluate(
							internalEnv33_,globals);
				}
				public Flowable evaluate(Environment env,Globals globals)
				{
						Sexp A=env.lookupVariable(
							SYM.xxxx.m8).getHead();
						Flowable Result=null;
						Frame Frame=PairFrame.nil;
						// When the match succeeds, the frame with m26 and z127 is adjoined to env
						// before display runs.
						if((Result=matchFunctor(A,Frame,env,globals))!=KStream.theEmptyStream)
						{
								env=env.adjoin(
										(Frame)Result.getHead());
								return display(env,globals);
						}
						else
						{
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
						// forceAllSolutions evaluates the whole z113 call on the m2680 value
						// before the returned call is built.
						env.lookupVariable(
								SYM.xxxx.z113).apply(env.lookupVariable(
										SYM.xxxx.m2680).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
						// m16 is applied to a list of two items: m32 applied to the first matched
						// argument, then z12775.
						return env.lookupVariable(
								SYM.xxxx.m16).apply(env.lookupVariable(
										SYM.xxxx.m32).apply(env.lookupVariable(
												SYM.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,
								((Sexp)SYM.xxxxx.z12775).cross(Compound.consFunc,Compound.nil)),null,globals);
				}
				public Flowable matchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
				{
						// wfeFunctorCheckExpression gives null unless exp is an m30 form, and the
						// arguments are then its cdr.
						if((exp=WfeHelper.wfeFunctorCheckExpression(exp,
								SYM.xxxx.m30))!=null)
								return bindArguments(
										((Compound)exp).cdr,cframe,env,globals);
						else
								return KStream.theEmptyStream;
				}
				public Flowable bindArguments(Compound exp,Frame cframe,Environment env,Globals globals)
				{
						// Exactly two arguments are needed: (m30 p q) binds m26 to p and z127 to
						// q, and other counts return the empty stream.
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
