/*
 * Draws two bell-curve charts, one for voltage and one for resistance, from coordinate lists
 * queried from the instrument, and also loads UI label text from XML and checks that the
 * instrument answers. InitWave must run first. It builds both ZedGraph panes with tagged axis
 * arrows, seven tick lines, seven μ±kσ labels and empty curves labelled Volt and Res, which the
 * later methods find by tag or label. Each ReadAndDraw method then holds
 * GlobalVariable.LockSession while it queries the device and parses 280 values into a 320-point
 * array. It rescales the tagged objects through its DrawYAxis and DrawXAxis pair and replaces the
 * curve points. InitGrdStatisties adds two placeholder rows to the statistics grid and empties
 * both curves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;

using ZedGraph;

namespace PV5100
{
	public partial class PV5100Form : System.Windows.Forms.Form
	{
        /// <summary>
        /// Waits at least ms milliseconds by polling the tick counter. Each pass calls
        /// Application.DoEvents, so the form keeps handling messages, including other event
        /// handlers, during the wait. With ms = 0 it returns at once.
        /// </summary>
        private static void DelayMS(uint ms)
        {
            uint start = PV5100Form.GetTickCount();
            // Because the subtraction is done on unsigned values, the elapsed count stays right
            // even if the tick counter wraps between the two reads.
            while ((PV5100Form.GetTickCount() - start) < ms)
            {
                Application.DoEvents();
            }
        }

		/// <summary>
		/// Each call appends two more grid rows without clearing any existing ones. The first row
		/// holds volt placeholders and the second holds milliohm placeholders, both in the same
		/// ten-column layout. It then empties both chart curves.
		/// </summary>
		private void InitGrdStatisties()
		{
			int m_RowIndex = this.grdStatisties.Rows.Add();
			this.grdStatisties.Rows[m_RowIndex].Cells[0].Value	= "0V";
			this.grdStatisties.Rows[m_RowIndex].Cells[1].Value	= "0V";
			this.grdStatisties.Rows[m_RowIndex].Cells[2].Value	= "0V";
			this.grdStatisties.Rows[m_RowIndex].Cells[3].Value	= "0";
			this.grdStatisties.Rows[m_RowIndex].Cells[4].Value	= "0";
			this.grdStatisties.Rows[m_RowIndex].Cells[5].Value	= "0V";
			this.grdStatisties.Rows[m_RowIndex].Cells[6].Value	= "000";
			this.grdStatisties.Rows[m_RowIndex].Cells[7].Value	= "0V";
			this.grdStatisties.Rows[m_RowIndex].Cells[8].Value	= "000";
			this.grdStatisties.Rows[m_RowIndex].Cells[9].Value	= "0/0";

     		// The second row repeats the first row's layout, with mΩ in place of V in the value
     		// columns.
     		m_RowIndex = this.grdStatisties.Rows.Add();
			this.grdStatisties.Rows[m_RowIndex].Cells[0].Value	= "0mΩ";
			this.grdStatisties.Rows[m_RowIndex].Cells[1].Value	= "0mΩ";
			this.grdStatisties.Rows[m_RowIndex].Cells[2].Value	= "0mΩ";
			this.grdStatisties.Rows[m_RowIndex].Cells[3].Value	= "0";
			this.grdStatisties.Rows[m_RowIndex].Cells[4].Value	= "0";
			this.grdStatisties.Rows[m_RowIndex].Cells[5].Value	= "0mΩ";
			this.grdStatisties.Rows[m_RowIndex].Cells[6].Value	= "000";
			this.grdStatisties.Rows[m_RowIndex].Cells[7].Value	= "0mΩ";
			this.grdStatisties.Rows[m_RowIndex].Cells[8].Value	= "000";
			this.grdStatisties.Rows[m_RowIndex].Cells[9].Value	= "0/0";

			// The curve is found by the label that InitWave gave it. If the lookup yields null, as
			// it does before InitWave has run, this block is skipped.
			LineItem voltline=this.zedScopeVolt.GraphPane.CurveList["Volt"] as LineItem;
			if(voltline!=null)
			{ 
				IPointListEdit voltIPEdit=voltline.Points as IPointListEdit;
				// This early return leaves the whole method, so the resistance curve below is not
				// cleared in that case.
				if(voltIPEdit==null)
					return;

				voltIPEdit.Clear();

				zedScopeVolt.AxisChange(); 
				zedScopeVolt.Refresh();
			}

			LineItem resline=this.zedScopeRes.GraphPane.CurveList["Res"] as LineItem;
			if(resline!=null)
			{
				IPointListEdit resIPEdit=resline.Points as IPointListEdit;
				if(resIPEdit==null)
					return;

				resIPEdit.Clear();
				
				zedScopeRes.AxisChange(); 
				zedScopeRes.Refresh();
			}
		}

		/// <summary>
		/// Resizes the voltage Y arrow, found by its VY tag, to the data range with 10% headroom on
		/// the maximum. For example, yMax 10 becomes 11 before it is applied.
		/// </summary>
		private void DrawVoltageYAxis(double yMin,double yMax)
		{
			//for show purpose.
			yMax=yMax+yMax*0.1;

			for(int i=this.zedScopeVolt.GraphPane.GraphObjList.Count-1;i>=0;i--)
			{			
				GraphObj graphObj=this.zedScopeVolt.GraphPane.GraphObjList[i];
				
				if(graphObj is ArrowObj)
				{
					ArrowObj arrowObj=(ArrowObj)graphObj;

					// Only the VY arrow is moved; the VX arrow keeps the position InitWave gave
					// it. The loop stops at the first match.
					if(arrowObj.Tag.ToString()=="VY")
					{
						arrowObj.Location.X1=0;
						arrowObj.Location.Y1=yMin;
						// Height receives the padded maximum itself, not its distance from yMin.
						// With yMin −2 and yMax 10, the arrow starts at −2 and its Height is 11.
						arrowObj.Location.Height=yMax;		
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Spreads the tick lines and labels evenly across the x range and scales them to the y
		/// range. The caller passes 0 to 320, so Width is 40 and the ticks land at 40, 80, …, 280,
		/// the same spacing InitWave used.
		/// </summary>
		private void DrawVoltageXAxis(double xMin,double xMax,double yMin,double yMax)
		{
			// Tick height is 1/30 of the y span, so a span of 0 to 30 gives ticks one unit tall.
			// The y range passed in is unpadded.
			double Height=(yMax-yMin)/30.0;
			double Width=(xMax-xMin)/8.0;
			double location=xMin+Width;

			// Tick lines are visited from the end of the list, so the last one added gets x = 40.
			// Because all seven are identical, every slot from 40 to 280 is still filled once.
			for(int i=this.zedScopeVolt.GraphPane.GraphObjList.Count-1;i>=0;i--)
			{			
				GraphObj graphObj=this.zedScopeVolt.GraphPane.GraphObjList[i];
				
				if(graphObj is LineObj)
				{
					LineObj lineObj=(LineObj)graphObj;

					if(lineObj.Tag.ToString()=="XIntevalLine")
					{
						lineObj.Location.X1=location;
						lineObj.Location.Y1=0;
						lineObj.Location.Height=Height;						
						location+=Width;
					}					
				}
			}


			// Labels start at Width rather than xMin+Width; the two agree only when xMin is 0.
			// Every TextObj in the pane is repositioned in list order, so μ-3σ goes to 40, μ to
			// 160 and μ+3σ to 280.
			location=Width;
			for(int i=0;i<this.zedScopeVolt.GraphPane.GraphObjList.Count;i++)
			{			
				GraphObj graphObj=this.zedScopeVolt.GraphPane.GraphObjList[i];
				if(graphObj is TextObj)
				{
					TextObj textObj=(TextObj)graphObj;
					textObj.Location.X=location;
					// −Height/2 − Height/10 equals −0.6·Height, which puts each label just below
					// the x axis. With Height 1, labels sit at y = −0.6.
					textObj.Location.Y=-Height/2-Height/10;

					location+=Width;
				}				
			}
		}
		
		/// <summary>
		/// Does the same as DrawVoltageYAxis on the resistance chart, searching for the arrow
		/// tagged RY.
		/// </summary>
		private void DrawResistanceYAxis(double yMin,double yMax)
		{
			//for show purpose.
			yMax=yMax+yMax*0.1;

			for(int i=this.zedScopeRes.GraphPane.GraphObjList.Count-1;i>=0;i--)
			{			
				GraphObj graphObj=this.zedScopeRes.GraphPane.GraphObjList[i];
				
				if(graphObj is ArrowObj)
				{
					ArrowObj arrowObj=(ArrowObj)graphObj;

					if(arrowObj.Tag.ToString()=="RY")
					{
						arrowObj.Location.X1=0;
						arrowObj.Location.Y1=yMin;
						arrowObj.Location.Height=yMax;	
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Does the same as DrawVoltageXAxis on the resistance chart. Both panes use the
		/// XIntevalLine tag for their tick lines.
		/// </summary>
		private void DrawResistanceXAxis(double xMin,double xMax,double yMin,double yMax)
		{
			double Height=(yMax-yMin)/30.0;
			double Width=(xMax-xMin)/8.0;
			double location=xMin+Width;

			for(int i=this.zedScopeRes.GraphPane.GraphObjList.Count-1;i>=0;i--)
			{			
				GraphObj graphObj=this.zedScopeRes.GraphPane.GraphObjList[i];
				
				if(graphObj is LineObj)
				{
					LineObj lineObj=(LineObj)graphObj;

					if(lineObj.Tag.ToString()=="XIntevalLine")
					{
						lineObj.Location.X1=location;
						lineObj.Location.Y1=0;
						lineObj.Location.Height=Height;						
						location+=Width;
					}					
				}
			}


			location=Width;
			for(int i=0;i<this.zedScopeRes.GraphPane.GraphObjList.Count;i++)
			{			
				GraphObj graphObj=this.zedScopeRes.GraphPane.GraphObjList[i];
				if(graphObj is TextObj)
				{
					TextObj textObj=(TextObj)graphObj;
					textObj.Location.X=location;
					textObj.Location.Y=-Height/2-Height/10;
					
					location+=Width;
				}				
			}
		}

		/// <summary>
		/// Queries the voltage distribution and redraws its curve. The reply must be 281
		/// ';'-separated fields, of which the first 280 become points 20 to 299 of a 320-point
		/// curve, with zeros on both sides. The lock is released in finally however the try block
		/// ends.
		/// </summary>
		private void ReadAndDrawVoltageWave()
		{
			//3σ, 2σ,σ,μ,σ, 2σ, 3σ
			double yMin=0;					
			double yMax=0;
			try
			{
				byte[] readBuffer=new byte[4096];
				// LockSession guards the device session; it is waited on before any device call
				// and set again in finally.
				GlobalVariable.LockSession.WaitOne();					
				// Zeroing the buffer makes any bytes the reply did not fill come out as NULs, and
				// those are stripped by Trim('\0') below.
				System.Array.Clear(readBuffer, 0, readBuffer.Length);

				// Only a return of 1 counts as success. Any other result skips parsing and falls
				// through to the repaint with the curve unchanged.
				if(IteVirtualLayerClass.IteDC_ReadCmd(this.FiHardwareAddr,"WAVE:GAUSS:VOLT:COOR?",readBuffer)==1)
				{	
					string rData=Encoding.Default.GetString(readBuffer, 0, 4096);
					string[]tmpArray=rData.Trim('\0').Split(';');
					// A reply with any other field count is ignored silently; the chart is
					// repainted without change.
					if(tmpArray.Length==281)
					{
						// The 320 slots are 20 zero points, then 280 data points, then 20 zero
						// points. This matches the 8 × 40 spacing of the x-axis ticks.
						double[]dataArray=new double[320];

						for(int i=0;i<19;i++)
						{
							dataArray[i]=0;
						}

						// Field k is stored at index k+20. Field 280, the last one, is never read.
						for(int i=20;i<300;i++)
						{
							tmpArray[i-20]=tmpArray[i-20].Replace(".",FsDecimalPoint);
							dataArray[i]= System.Convert.ToDouble(tmpArray[i-20]);

							// yMin and yMax start at 0, so the range always includes zero.
							// All-positive data gives yMin = 0.
							if(dataArray[i]<yMin)
								yMin=dataArray[i];

							if(dataArray[i]>yMax)
								yMax=dataArray[i];
						}

						for(int i=300;i<319;i++)
						{
							dataArray[i]=0;
						}					
					
						// When every value is zero there is nothing to scale to. The return still
						// runs finally, which releases the lock, but it skips AxisChange and
						// Refresh, so the old curve stays on screen.
						if((yMin==0)&&(yMax==0))
							return;

						// The unpadded range is passed here; the 10% headroom is added only inside
						// DrawVoltageYAxis.
						DrawVoltageYAxis(yMin,yMax);
						DrawVoltageXAxis(0,320,yMin,yMax);						
						
						//3σ, 2σ,σ,μ,σ, 2σ, 3σ
						LineItem myLine =this.zedScopeVolt.GraphPane.CurveList["Volt"] as LineItem;
						if( myLine != null )
						{ 
							IPointListEdit iPEdit=myLine.Points as IPointListEdit;
							if(iPEdit==null)
								return;

							// The old points are removed, so after this the curve holds exactly
							// the 320 new points, at x = 0 through 319.
							iPEdit.Clear();	

							for(int i=0;i<320;i++)
							{
								iPEdit.Add(i,dataArray[i]);							
							}
						}						
					}		
				}
			}
			catch(Exception Err)
			{	
				// A field that does not parse as a number lands here. The message is shown,
				// nothing is redrawn, and finally still releases the lock.
				MessageBox.Show(Err.Message);
				return;
			}
			finally
			{
				// Set runs on every exit path, including the early returns inside try, so the next
				// device call is not blocked.
				GlobalVariable.LockSession.Set();				
			}

			// This is reached after a successful draw and also after a failed read or a wrong
			// field count. In those cases it repaints the unchanged chart.
			this.zedScopeVolt.AxisChange(); 
			this.zedScopeVolt.Refresh();
		}

		/// <summary>
		/// Follows the same flow and field layout as ReadAndDrawVoltageWave, but uses the
		/// resistance query, the Res curve and DrawResistanceYAxis/DrawResistanceXAxis.
		/// </summary>
		private void ReadAndDrawResistanceWave()
		{
			//3σ, 2σ,σ,μ,σ, 2σ, 3σ
			double yMin=0;					
			double yMax=0;
			try
			{
				byte[] readBuffer=new byte[4096];
				GlobalVariable.LockSession.WaitOne();					
				System.Array.Clear(readBuffer, 0, readBuffer.Length);

				if(IteVirtualLayerClass.IteDC_ReadCmd(this.FiHardwareAddr,"WAVE:GAUSS:RES:COOR?",readBuffer)==1)
				{	
					string rData=Encoding.Default.GetString(readBuffer, 0, 4096);
					string[]tmpArray=rData.Trim('\0').Split(';');
					if(tmpArray.Length==281)
					{
						double[]dataArray=new double[320];

						for(int i=0;i<19;i++)
						{
							dataArray[i]=0;
						}

						for(int i=20;i<300;i++)
						{
							tmpArray[i-20]=tmpArray[i-20].Replace(".",FsDecimalPoint);
							dataArray[i]= System.Convert.ToDouble(tmpArray[i-20]);

							if(dataArray[i]<yMin)
								yMin=dataArray[i];

							if(dataArray[i]>yMax)
								yMax=dataArray[i];
						}

						for(int i=300;i<319;i++)
						{
							dataArray[i]=0;
						}					
					
						if((yMin==0)&&(yMax==0))
							return;

						DrawResistanceYAxis(yMin,yMax);
						DrawResistanceXAxis(0,320,yMin,yMax);						
						
						//3σ, 2σ,σ,μ,σ, 2σ, 3σ
						LineItem myLine =this.zedScopeRes.GraphPane.CurveList["Res"] as LineItem;
						if( myLine != null )
						{ 
							IPointListEdit iPEdit=myLine.Points as IPointListEdit;
							if(iPEdit==null)
								return;

							iPEdit.Clear();	

							for(int i=0;i<320;i++)
							{
								iPEdit.Add(i,dataArray[i]);							
							}
						}						
					}		
				}
			}
			catch(Exception Err)
			{	
				MessageBox.Show(Err.Message);
				return;
			}
			finally
			{
				GlobalVariable.LockSession.Set();				
			}

			this.zedScopeRes.AxisChange(); 
			this.zedScopeRes.Refresh();
		}

		/// <summary>
		/// Builds both chart panes; it must run before any other method here can find its tagged
		/// objects or curves. Calling it again adds a second set. The x-axis layout then keeps
		/// stepping by 40 through all of them, pushing the extra ticks and labels past 280.
		/// </summary>
		private void InitWave()
		{
			this.zedScopeRes.GraphPane.XAxis.Type = AxisType.Text;
			this.zedScopeRes.GraphPane.Legend.IsVisible=false;
			this.zedScopeRes.GraphPane.Title.IsVisible=false;
			this.zedScopeRes.GraphPane.YAxis.Title.IsVisible=false;
			this.zedScopeRes.GraphPane.YAxis.Scale.IsVisible = false;
			this.zedScopeRes.GraphPane.YAxis.MinorTic.IsOpposite = false;
			this.zedScopeRes.GraphPane.YAxis.MajorTic.IsOpposite = false;
			this.zedScopeRes.GraphPane.YAxis.MajorTic.IsAllTics = false;
			this.zedScopeRes.GraphPane.YAxis.MinorTic.IsAllTics = false;
			this.zedScopeRes.GraphPane.YAxis.Scale.IsSkipFirstLabel = true;
			this.zedScopeRes.GraphPane.XAxis.Title.IsVisible=false;
			this.zedScopeRes.GraphPane.XAxis.MajorTic.IsOpposite = false;
			this.zedScopeRes.GraphPane.XAxis.MinorTic.IsOpposite = false;
			this.zedScopeRes.GraphPane.XAxis.MajorTic.IsAllTics = false;
			this.zedScopeRes.GraphPane.XAxis.MinorTic.IsAllTics = false;
            // A black pane and chart background go with the white arrows, ticks and labels added
            // below.
            this.zedScopeRes.GraphPane.Fill = new Fill(Color.Black,Color.Black,0);
            this.zedScopeRes.GraphPane.Chart.Fill = new Fill(Color.Black,Color.Black,0);

			//draw arrow, Y,X,...
			ArrowObj resArrowY = new ArrowObj( Color.White,12,0,0,0,300 );
			// DrawResistanceYAxis looks for the RY tag. Until data arrives, this arrow runs from
			// (0,0) to (0,300).
			resArrowY.Tag = "RY";
			this.zedScopeRes.GraphPane.GraphObjList.Add( resArrowY );
			
			ArrowObj resArrowX = new ArrowObj( Color.White,12,0,0,320,0 );
			// No shown code reads the RX tag, so this arrow stays from (0,0) to (0,320).
			resArrowX.Tag = "RX";
			this.zedScopeRes.GraphPane.GraphObjList.Add( resArrowX );

			// These starting sizes match what DrawResistanceXAxis later computes for x from 0 to
			// 320: Width 320/8 = 40. Height is then recomputed from the data's y range.
			double lineHeight=10;
			double lineWidth=40;
			
			//draw Intevals
			List<LineObj> intevalLines=new List<LineObj>();
			double location=lineWidth;			
			// Seven tick lines are placed at x = 40, 80, …, 280, one for each label below.
			for(int i=1;i<8;i++)
			{		
				LineObj resLineX=new LineObj(Color.White, location, 0, location, lineHeight);
				resLineX.Tag="XIntevalLine";
				intevalLines.Add(resLineX);

				location+=lineWidth;
			}	

			//add
			foreach(LineObj lineObj in intevalLines)
			{
				this.zedScopeRes.GraphPane.GraphObjList.Add(lineObj);
			}

			//txt
			location = lineWidth;
			// Labels must be added in order from μ-3σ to μ+3σ, because DrawResistanceXAxis
			// repositions TextObjs in list order. Their starting y is −10/2 − 10/10 = −6.
			TextObj resTxt = new TextObj("μ-3σ",location,-lineHeight/2-lineHeight/10);
			// No shown code reads the L1–L7 tags; the x-axis layout finds labels by type.
			resTxt.Tag = "L1";
			resTxt.FontSpec.Size = 8;
			resTxt.FontSpec.FontColor = Color.White;
			resTxt.FontSpec.Fill.Color = Color.Black;
			this.zedScopeRes.GraphPane.GraphObjList.Add(resTxt);
			location+=lineWidth;

			resTxt = new TextObj("μ-2σ" ,location , -lineHeight/2-lineHeight/10);
			resTxt.Tag = "L2";
			resTxt.FontSpec.Size = 8;
			resTxt.FontSpec.FontColor = Color.White;
			resTxt.FontSpec.Fill.Color = Color.Black;
			this.zedScopeRes.GraphPane.GraphObjList.Add(resTxt);
			location+=lineWidth;

			resTxt = new TextObj( "μ-σ" , location , -lineHeight/2-lineHeight/10);
			resTxt.Tag = "L3";
			resTxt.FontSpec.Size = 8;
			resTxt.FontSpec.FontColor = Color.White;
			resTxt.FontSpec.Fill.Color = Color.Black;
			this.zedScopeRes.GraphPane.GraphObjList.Add(resTxt);
			location+=lineWidth;

			resTxt = new TextObj( "μ" , location , -lineHeight/2-lineHeight/10);
			resTxt.Tag = "L4";
			resTxt.FontSpec.Size = 8;
			resTxt.FontSpec.FontColor = Color.White;
			resTxt.FontSpec.Fill.Color = Color.Black;
			this.zedScopeRes.GraphPane.GraphObjList.Add(resTxt);
			location+=lineWidth;
			
			resTxt = new TextObj( "μ+σ" , location , -lineHeight/2-lineHeight/10);
			resTxt.Tag = "L5";
			resTxt.FontSpec.Size = 8;
			resTxt.FontSpec.FontColor = Color.White;
			resTxt.FontSpec.Fill.Color = Color.Black;
			this.zedScopeRes.GraphPane.GraphObjList.Add(resTxt);
			location+=lineWidth;

			resTxt = new TextObj( "μ+2σ" , location , -lineHeight/2-lineHeight/10);
			resTxt.Tag = "L6";
			resTxt.FontSpec.Size = 8;
			resTxt.FontSpec.FontColor = Color.White;
			resTxt.FontSpec.Fill.Color = Color.Black;
			this.zedScopeRes.GraphPane.GraphObjList.Add(resTxt);
			location+=lineWidth;

			resTxt = new TextObj( "μ+3σ" , location , -lineHeight/2-lineHeight/10);
			resTxt.Tag = "L7";
			resTxt.FontSpec.Size = 8;
			resTxt.FontSpec.FontColor = Color.White;
			resTxt.FontSpec.Fill.Color = Color.Black;
			this.zedScopeRes.GraphPane.GraphObjList.Add(resTxt); 
		
			//3σ, 2σ,σ,μ,σ, 2σ, 3σ
			LineItem myLine = this.zedScopeRes.GraphPane.AddCurve( "Res", null, Color.Green,SymbolType.None );
            // The label Res is the key that ReadAndDrawResistanceWave and InitGrdStatisties use to
            // look up this curve and edit its point list.
            myLine.Line.IsSmooth = true;

			this.zedScopeRes.AxisChange(); 
			this.zedScopeRes.Refresh();

			//***************************************************. 2nd

			this.zedScopeVolt.GraphPane.XAxis.Type = AxisType.Text;
			this.zedScopeVolt.GraphPane.Legend.IsVisible=false;
			this.zedScopeVolt.GraphPane.Title.IsVisible=false;
			this.zedScopeVolt.GraphPane.YAxis.Title.IsVisible=false;
			this.zedScopeVolt.GraphPane.YAxis.Scale.IsVisible = false;
			this.zedScopeVolt.GraphPane.YAxis.MinorTic.IsOpposite = false;
			this.zedScopeVolt.GraphPane.YAxis.MajorTic.IsOpposite = false;
			this.zedScopeVolt.GraphPane.YAxis.MajorTic.IsAllTics = false;
			this.zedScopeVolt.GraphPane.YAxis.MinorTic.IsAllTics = false;
			this.zedScopeVolt.GraphPane.YAxis.Scale.IsSkipFirstLabel = true;

			this.zedScopeVolt.GraphPane.XAxis.Title.IsVisible=false;
			this.zedScopeVolt.GraphPane.XAxis.MajorTic.IsOpposite = false;
			this.zedScopeVolt.GraphPane.XAxis.MinorTic.IsOpposite = false;
			this.zedScopeVolt.GraphPane.XAxis.MajorTic.IsAllTics = false;
			this.zedScopeVolt.GraphPane.XAxis.MinorTic.IsAllTics = false;
            this.zedScopeVolt.GraphPane.Fill = new Fill(Color.Black,Color.Black,0);
            this.zedScopeVolt.GraphPane.Chart.Fill = new Fill(Color.Black,Color.Black,0);            
			//draw arrow, Y,X,...
			ArrowObj voltArrowY = new ArrowObj( Color.White,12,0,0,0,300 );
			voltArrowY.Tag = "VY";
			this.zedScopeVolt.GraphPane.GraphObjList.Add( voltArrowY );

			ArrowObj voltArrowX = new ArrowObj( Color.White,12,0,0,320,0 );
			voltArrowX.Tag = "VX";
			this.zedScopeVolt.GraphPane.GraphObjList.Add( voltArrowX );

			lineHeight=10;
			lineWidth=40;
			
			//draw Inteval Lines	
			intevalLines.Clear();
			location=lineWidth;			
			for(int i=1;i<8;i++)
			{		
				LineObj resLineX=new LineObj(Color.White, location, 0, location, lineHeight); 
				resLineX.Tag="XIntevalLine";
				intevalLines.Add(resLineX);

				location+=lineWidth;
			}	

			//add
			foreach(LineObj lineObj in intevalLines)
			{
				this.zedScopeVolt.GraphPane.GraphObjList.Add(lineObj);
			}

			//txt
			location = lineWidth;
			// The voltage labels carry no tag, which works because DrawVoltageXAxis selects labels
			// by type rather than by tag.
			TextObj voltTxt = new TextObj( "μ-3σ" , location ,-lineHeight/2-lineHeight/10);
			voltTxt.FontSpec.Size = 8;
			voltTxt.FontSpec.FontColor = Color.White;
			voltTxt.FontSpec.Fill.Color = Color.Black;
			this.zedScopeVolt.GraphPane.GraphObjList.Add( voltTxt );
			location+=lineWidth;

			voltTxt = new TextObj( "μ-2σ" , location ,-lineHeight/2-lineHeight/10);
			voltTxt.FontSpec.Size = 8;
			voltTxt.FontSpec.FontColor = Color.White;
			voltTxt.FontSpec.Fill.Color = Color.Black;
			this.zedScopeVolt.GraphPane.GraphObjList.Add( voltTxt );
			location+=lineWidth;

			voltTxt = new TextObj( "μ-σ" , location , -lineHeight/2-lineHeight/10);
			voltTxt.FontSpec.Size = 8;
			voltTxt.FontSpec.FontColor = Color.White;
			voltTxt.FontSpec.Fill.Color = Color.Black;
			this.zedScopeVolt.GraphPane.GraphObjList.Add( voltTxt );
			location+=lineWidth;

			voltTxt = new TextObj( "μ" , location, 
                -lineHeight/2-lineHeight/10 );
			voltTxt.FontSpec.Size = 8;
			voltTxt.FontSpec.FontColor = Color.White;
			voltTxt.FontSpec.Fill.Color = Color.Black;
			this.zedScopeVolt.GraphPane.GraphObjList.Add( voltTxt );
			location+=lineWidth;
			
			voltTxt = new TextObj( "μ+σ" , location , -lineHeight/2-lineHeight/10);
			voltTxt.FontSpec.Size = 8;
			voltTxt.FontSpec.FontColor = Color.White;
			voltTxt.FontSpec.Fill.Color = Color.Black;
			this.zedScopeVolt.GraphPane.GraphObjList.Add( voltTxt );
			location+=lineWidth;

			voltTxt = new TextObj( "μ+2σ" , location , -lineHeight/2-lineHeight/10);
			voltTxt.FontSpec.Size = 8;
			voltTxt.FontSpec.FontColor = Color.White;
			voltTxt.FontSpec.Fill.Color = Color.Black;
			this.zedScopeVolt.GraphPane.GraphObjList.Add( voltTxt );
			location+=lineWidth;

			voltTxt = new TextObj("μ+3σ",location,-lineHeight/2-lineHeight/10);
			voltTxt.FontSpec.Size = 8;
			voltTxt.FontSpec.FontColor = Color.White;
			voltTxt.FontSpec.Fill.Color = Color.Black;
			this.zedScopeVolt.GraphPane.GraphObjList.Add( voltTxt );
			
			//3σ, 2σ,σ,μ,σ, 2σ, 3σ
			LineItem myLine1 = this.zedScopeVolt.GraphPane.AddCurve("Volt",null,Color.Blue,SymbolType.None);
            // The label Volt is the key that ReadAndDrawVoltageWave and InitGrdStatisties use to
            // look up this curve.
            myLine1.Line.IsSmooth = true;

			this.zedScopeVolt.AxisChange(); 
			this.zedScopeVolt.Refresh();
		}

		/// <summary>
		/// Returns a Name→Title map from the Label elements under the first Language element,
		/// anywhere below Root/IT5100, whose Name attribute equals sLanguage. It returns null if
		/// the file does not exist.
		/// </summary>
		private Dictionary<string, string> ReadUILanguage(string sXmlName,string sLanguage)
		{
			if(!System.IO.File.Exists(sXmlName))
				return null;

			Dictionary<string, string> dictionary=new Dictionary<string, string>();
			try
			{
				System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Load(sXmlName);
				System.Xml.Linq.XElement root = doc.Element("Root");

				// A missing Root or IT5100 element, or a missing Name attribute, throws here or
				// below. The error is caught, its message is shown, and null is returned.
				System.Xml.Linq.XElement it5100 = root.Element("IT5100");
				
				IEnumerable<System.Xml.Linq.XNode> languages = it5100.Descendants("Language");
				foreach (System.Xml.Linq.XNode language in languages)
				{
					if (language is System.Xml.Linq.XElement)
					{							
						// Only the first matching Language element is used; any later element with
						// the same Name is never read.
						if (((System.Xml.Linq.XElement)language).Attribute("Name").Value == sLanguage)
						{
							IEnumerable<System.Xml.Linq.XNode> labels = ((System.Xml.Linq.XElement)language).Descendants("Label");

							foreach (System.Xml.Linq.XNode label in labels)
							{
								if (label is System.Xml.Linq.XElement)
								{
									// A repeated label Name makes Dictionary.Add throw. The catch
									// then returns null rather than a partial map.
									dictionary.Add(((System.Xml.Linq.XElement)label).Attribute("Name").Value, ((System.Xml.Linq.XElement)label).Attribute("Title").Value);
								}
							}

							return dictionary;
						}
					}
				}				
			}
			catch (Exception Err)
			{
				MessageBox.Show(Err.Message);				
			}

			// Null is returned when no Language element matches and after any caught error.
			return null;
		}

		/// <summary>
		/// This is false if either the clear command or the identity query reports 0, or if an
		/// exception is thrown, whose error is shown. The lock is always released.
		/// </summary>
		private bool IsCommunicationSuccess()
		{	
			bool bSuccess=true;

			try
			{
				// The lock is taken inside try so that finally releases it even if a device call
				// throws.
				GlobalVariable.LockSession.WaitOne();

				// *CLS is the IEEE 488.2 clear-status command. The identity query below is still
				// sent even if this write reports 0.
				if(IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr,"*CLS")==0)
					bSuccess=false;

				// The reply to *IDN? is read into this buffer but its text is never inspected;
				// only the call's return code matters.
				byte[] readBuffer=new byte[255];
				System.Array.Clear(readBuffer, 0, readBuffer.Length);
				if(IteVirtualLayerClass.IteDC_ReadCmd(this.FiHardwareAddr,"*IDN?",readBuffer)==0)
				{
					bSuccess=false;
				}
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message);
				bSuccess=false;
			}
			finally
			{
				GlobalVariable.LockSession.Set();				
			}

			return bSuccess;
		}
	}
}
