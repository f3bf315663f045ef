using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using CoreLib;
using CoreLib.Drawing;
using CoreLib.Dialogs;
using CoreLib.Measurement;
using CoreLib.VCA;
using RalroNo.Properties;
#if RELEASE
using System.Drawing.Printing;
#endif
namespace RalroNo
{
    public partial class MeasureForm : Form
    {
		private void Form_Shown(object sender, EventArgs e)
		{
			measure = new Measure(imagePictureBox, image, markers, Measure.SelMode.Box);
			measure.Changed += OnChanged;
			measure.TitleMapAberrations = Resources.TitleMapAberrations;
			measure.TitleMapPower = Resources.TitleMapPower;
			measure.TitleMapThickness = Resources.TitleMapThickness;
			measure.TitleLensThickness = Resources.TitleMapLensThickness;
			measure.TitleAreaModel = Resources.TitleMapLensAreaModel;
			measure.MapColors = mapColors;
			measure.AberrationsMapColors = Config.AberrationsMapGrayscale ? mapGrayscale : mapColors;
			measure.SymmetryFactor = symmetryFactor ? Config.SymmetryFactor : NO_SYMMETRY_FACTOR;
			measure.LockResize = true;
			measure.MarkerDistHorz = Config.MarkerDistHorz;
			measure.CompConv = Config.CompConv;
			measure.PupilStep = Config.PupilStep;
			measure.ColorBox = Config.ColorBox;
			measure.ColorEye = Config.ColorEye;
			measure.ColorFED = Config.ColorFED;
			measure.ColorQuotes = Config.ColorQuotes;
			measure.DrawingTransparence = Config.DrawingTransparency;
			measure.Decimals = Config.Decimals ? 1 : 0;
			if (!fromDatabase && imageTag != null && imageTag.Detection != null)
			{
				if (imageTag.Detection.BoxRightWidth == 0 || imageTag.Detection.BoxRightHeight == 0
				                                          || imageTag.Detection.BoxLeftWidth == 0 ||
				                                          imageTag.Detection.BoxLeftHeight == 0
				                                          || imageTag.Detection.PupilRightX == 0 ||
				                                          imageTag.Detection.PupilRightY == 0
				                                          || imageTag.Detection.PupilLeftX == 0 ||
				                                          imageTag.Detection.PupilLeftY == 0)
				{
					measure.DefaultIPD = Config.Ipd;
					measure.DefaultHBOX = Config.HBox;
					measure.DefaultVBOX = Config.VBox;
					measure.DefaultBoxVertPos = Config.BoxVertPos;
					measure.DefaultVertEyePos = Config.VertEyePos;
					measure.Dbl = dbl ?? Config.Dbl;
				}
				else
				{
					int iHorz = markers[1].X - markers[0].X;
					double pixelMmFactor = iHorz / imageTag.MarkerDistHorz;
					double hbox = imageTag.Detection.BoxRightWidth / pixelMmFactor + measure.CompHBOX;
					double vbox = imageTag.Detection.BoxRightHeight / pixelMmFactor;
					measure.DefaultRightHBOX = hbox;
					measure.DefaultRightVBOX = vbox;
					double distance = (imageTag.Detection.BoxLeftX -
					                            (imageTag.Detection.BoxRightX + imageTag.Detection.BoxRightWidth)) /
					                  pixelMmFactor;
					double middle = iHorz / 2d + markers[0].X;
					double eyeCenter = ((double) imageTag.Detection.BoxLeftX + imageTag.Detection.BoxLeftWidth -
					                    imageTag.Detection.BoxRightX) / 2 + imageTag.Detection.BoxRightX;
					double diff = eyeCenter - middle > 0 ? (eyeCenter - middle) * 2 / pixelMmFactor : 0;
					measure.RightBoxHorPos = (distance + measure.CompHBOX) / 2 - diff;
					measure.RightBoxVertPos = (imageTag.Detection.BoxRightY - markers[0].Y) / pixelMmFactor;
					measure.DefaultLeftHBOX = imageTag.Detection.BoxLeftWidth / pixelMmFactor + measure.CompHBOX;
					measure.DefaultLeftVBOX = imageTag.Detection.BoxLeftHeight / pixelMmFactor;
					measure.LeftBoxHorPos = (distance - measure.CompHBOX) / 2 + diff;
					measure.LeftBoxVertPos = (imageTag.Detection.BoxLeftY - markers[1].Y) / pixelMmFactor;
					measure.RightIPD = (middle - imageTag.Detection.PupilRightX) / pixelMmFactor -
					                   measure.CompConv + diff;
					measure.LeftIPD = (imageTag.Detection.PupilLeftX - middle) / pixelMmFactor + measure.CompConv -
					                  diff;
					measure.RightSEGHT = (imageTag.Detection.BoxRightY + imageTag.Detection.BoxRightHeight -
					                      imageTag.Detection.PupilRightY) / pixelMmFactor;
					measure.LeftSEGHT = (imageTag.Detection.BoxLeftY + imageTag.Detection.BoxLeftHeight -
					                     imageTag.Detection.PupilLeftY) / pixelMmFactor;
					if (!string.IsNullOrEmpty(imageTag.Trace))
					{
						traceData = imageTag.Trace;
						using (FrameShape frameShape = new FrameShape())
						{
							frameShape.BackColor = System.Drawing.Color.Black;
							OMAWriter omaW = new OMAWriter { Values = traceData };
							frameShape.Radius = omaW.R;
							frameShape.Box = new SizeD(hbox, vbox);
							measure.Fed = frameShape.FED;
						}
					}
				}
			}
			else
			{
				measure.DefaultIPD = Config.Ipd;
				measure.DefaultHBOX = Config.HBox;
				measure.DefaultVBOX = Config.VBox;
				measure.DefaultBoxVertPos = Config.BoxVertPos;
				measure.DefaultVertEyePos = Config.VertEyePos;
				measure.Dbl = dbl ?? Config.Dbl;
			}
			if (imageTag != null && imageTag.Detection != null)
				measure.AutoDetectPupils = false;
			else
				measure.AutoDetectPupils = !fromDatabase;
			measure.Bvd = bvd ?? Config.Bvd;
			measure.Rvd = rvd ?? Config.Rvd;
			measure.Panto = panto ?? Config.Panto;
			measure.ZTilt = ztilt ?? Config.ZTilt;
			if (Config.AberrationMapMin != null) measure.AberrationMapMin = (double) Config.AberrationMapMin;
			if (Config.AberrationMapStep != null) measure.AberrationMapStep = (double) Config.AberrationMapStep;
			if (Config.AberrationMapComp != null) measure.AberrationMapComp = (double) Config.AberrationMapComp;
			if (Config.PowerMapStep != null) measure.PowerMapStep = (double) Config.PowerMapStep;
			if (Config.PowerMapComp != null) measure.PowerMapComp = (double) Config.PowerMapComp;
			if (rightIPD != null) measure.RightIPDc = (double) rightIPD;
			if (leftIPD != null) measure.LeftIPDc = (double) leftIPD;
			if (rightHBOX != null) measure.RightHBOX = (double) rightHBOX;
			if (leftHBOX != null) measure.LeftHBOX = (double) leftHBOX;
			if (rightVBOX != null) measure.RightVBOX = (double) rightVBOX;
			if (leftVBOX != null) measure.LeftVBOX = (double) leftVBOX;
			if (rightHBOXPos != null) measure.RightHBOXPos = (double) rightHBOXPos;
			if (leftHBOXPos != null) measure.LeftHBOXPos = (double) leftHBOXPos;
			if (rightVBOXPos != null) measure.RightVBOXPos = (double) rightVBOXPos;
			if (leftVBOXPos != null) measure.LeftVBOXPos = (double) leftVBOXPos;
			if (rightSEGHT != null) measure.RightSEGHT = (double)rightSEGHT;
			if (leftSEGHT != null) measure.LeftSEGHT = (double)leftSEGHT;
			if (rightFEDPos != null) measure.RightFEDPos = rightFEDPos;
			if (leftFEDPos != null) measure.LeftFEDPos = leftFEDPos;
			if (atyp != null) atypLabel.Text = AlignmentDataSource.GetName((int) atyp);
			bds = new BrandingDataSource(Path.Combine(MyApp.AppFolder, "Data", "branding.xml"));
			bool useCategoryModel = false;
			if (fromDatabase)
			{
				useCategoryModel = !string.IsNullOrWhiteSpace(customLNAM);
				if (useCategoryModel)
				{
					if (bds.CategoriesList != null)
						foreach (Categories category in bds.CategoriesList)
							if (category.ID == customLCAT)
							{
								lensTypeLabel.Text = category.Name;
								break;
							}

					lensBrandLabel.Text = customLNAM;
				}
				else
				{
					if (!string.IsNullOrEmpty(ldid) && bds.CategoriesList != null)
					{
						bool categoryFound = false;
						foreach (Categories category in bds.CategoriesList)
						{
							foreach (DesignModel model in category.Models)
								if (model.SubModels.Count > 0)
								{
									bool found = false;
									foreach (SubModel subModel in model.SubModels)
										if (subModel.ID == ldid)
										{
											found = true;
											break;
										}

									if (!found) continue;
									if (string.IsNullOrEmpty(ldnam)) ldnam = model.DisplayName;
									lensTypeLabel.Text = category.Name;
									categoryFound = true;
									break;
								}
								else if (model.ID == ldid)
								{
									lensTypeLabel.Text = category.Name;
									categoryFound = true;
									break;
								}

							if (categoryFound) break;
						}
					}
					lensBrandLabel.Text = CurrentDesignName();
				}

				lensMaterialLabel.Text = material.DisplayName;
				if (ftyp != null) frameTypeLabel.Text = FrameDataSource.GetName((int) ftyp);
				if (sph != null)
				{
					if (sph.Value.Right != null) rightSPHLabel.Text = Utils.FormatWithSign((double) sph.Value.Right);
					if (sph.Value.Left != null) leftSPHLabel.Text = Utils.FormatWithSign((double) sph.Value.Left);
				}

				if (cyl != null && ax != null)
				{
					if (cyl.Value.Right != null && ax.Value.Right != null)
						rightCYLLabel.Text = string.Format("{0} (@{1}°)", Utils.FormatWithSign((double) cyl.Value.Right),
							(double) ax.Value.Right);
					if (cyl.Value.Left != null && ax.Value.Left != null)
						leftCYLLabel.Text = string.Format("{0} (@{1}°)", Utils.FormatWithSign((double) cyl.Value.Left),
							(double) ax.Value.Left);
				}

				if (add != null)
				{
					if (add.Value.Right != null) rightADDLabel.Text = Utils.FormatWithSign((double) add.Value.Right);
					if (add.Value.Left != null) leftADDLabel.Text = Utils.FormatWithSign((double) add.Value.Left);
				}

				if (prvm != null && prva != null)
				{
					if (prvm.Value.Right != null && prva.Value.Right != null)
						rightPRVMALabel.Text = string.Format("{0} (@{1}°)", (double) prvm.Value.Right,
							(double) prva.Value.Right);
					if (prvm.Value.Left != null && prva.Value.Left != null)
						leftPRVMALabel.Text = string.Format("{0} (@{1}°)", (double) prvm.Value.Left,
							(double) prva.Value.Left);
				}

				if (useCategoryModel)
				{
					rightLTLVLLabel.Text = string.Empty;
					leftLTLVLLabel.Text = string.Empty;
					rightLTDIALabel.Text = string.Empty;
					leftLTDIALabel.Text = string.Empty;
					rightLTFRAMELabel.Text = string.Empty;
					leftLTFRAMELabel.Text = string.Empty;
					rightLTWIDTHLabel.Text = string.Empty;
					leftLTWIDTHLabel.Text = string.Empty;
					rightCTHICKLabel.Text = string.Empty;
					leftCTHICKLabel.Text = string.Empty;
					rightCTHNPLabel.Text = string.Empty;
					leftCTHNPLabel.Text = string.Empty;
					rightWEIGHTLabel.Text = string.Empty;
					leftWEIGHTLabel.Text = string.Empty;
					rightGBASEXLabel.Text = string.Empty;
					leftGBASEXLabel.Text = string.Empty;
					rightFRNTLabel.Text = string.Empty;
					leftFRNTLabel.Text = string.Empty;
				}
				else
				{
					if (_ltlvl != null)
					{
						if (_ltlvl.Value.Right != null)
							rightLTLVLLabel.Text = string.Format("{0}",
								BlendingDataSource.GetName((int) _ltlvl.Value.Right));
						if (_ltlvl.Value.Left != null)
							leftLTLVLLabel.Text = string.Format("{0}",
								BlendingDataSource.GetName((int) _ltlvl.Value.Left));
					}

					if (_ltdia != null)
					{
						if (_ltdia.Value.Right != null) rightLTDIALabel.Text = string.Format("{0}", _ltdia.Value.Right);
						if (_ltdia.Value.Left != null) leftLTDIALabel.Text = string.Format("{0}", _ltdia.Value.Left);
					}

					if (_ltframe != null)
					{
						if (_ltframe.Value.Right != null)
							rightLTFRAMELabel.Text = string.Format("{0}", Utils.GetSwitchText((bool) _ltframe.Value.Right));
						if (_ltframe.Value.Left != null)
							leftLTFRAMELabel.Text = string.Format("{0}", Utils.GetSwitchText((bool) _ltframe.Value.Left));
					}

					if (_ltwidth != null)
					{
						if (_ltwidth.Value.Right != null)
							rightLTWIDTHLabel.Text = string.Format("{0}", _ltwidth.Value.Right);
						if (_ltwidth.Value.Left != null)
							leftLTWIDTHLabel.Text = string.Format("{0}", _ltwidth.Value.Left);
					}

					if (cthick != null)
					{
						if (cthick.Value.Right != null)
							rightCTHICKLabel.Text = string.Format("{0:0.00} mm", (double) cthick.Value.Right);
						if (cthick.Value.Left != null)
							leftCTHICKLabel.Text = string.Format("{0:0.00} mm", (double) cthick.Value.Left);
					}

					if (cthnp != null && cthna != null)
					{
						if (cthnp.Value.Right != null && cthna.Value.Right != null)
							rightCTHNPLabel.Text = string.Format("{0:0.00} mm (@{1:0}°)", (double) cthnp.Value.Right,
								(double) cthna.Value.Right);
						if (cthnp.Value.Left != null && cthna.Value.Left != null)
							leftCTHNPLabel.Text = string.Format("{0:0.00} mm (@{1:0}°)", (double) cthnp.Value.Left,
								(double) cthna.Value.Left);
					}

					if (weight != null)
					{
						if (weight.Value.Right != null) rightWEIGHTLabel.Text = string.Format("{0:0.0} g", (double) weight.Value.Right);
						if (weight.Value.Left != null) leftWEIGHTLabel.Text = string.Format("{0:0.0} g", (double) weight.Value.Left);
					}

					if (gbasex != null)
					{
						if (gbasex.Value.Right != null)
							rightGBASEXLabel.Text = string.Format("{0:0.00}", (double) gbasex.Value.Right * -1);
						if (gbasex.Value.Left != null)
							leftGBASEXLabel.Text = string.Format("{0:0.00}", (double) gbasex.Value.Left * -1);
					}

					if (frnt != null)
					{
						if (frnt.Value.Right != null) rightFRNTLabel.Text = string.Format("{0:0.00}", frnt.Value.Right);
						if (frnt.Value.Left != null) leftFRNTLabel.Text = string.Format("{0:0.00}", frnt.Value.Left);
					}
				}

				bvdLabel.Text = string.Format("{0} mm", bvd);
				rvdLabel.Text = string.Format("{0} mm", rvd);
				ztiltLabel.Text = string.Format("{0:0}°", ztilt);
				pantoLabel.Text = string.Format("{0:0}°", panto);
				saveEnabled = true;
				saveButton.Enabled = true;
				orderButton.Enabled = true;
			}
			else
				ClearLabels();

			if (Config.VersionLimited)
			{
				rxButton.Visible = false;
				thickMapRadioButton.Visible = false;
				pwrMapRadioButton.Visible = false;
				abMapRadioButton.Visible = false;
				lensThicknessRadioButton.Visible = false;
				areaModelRadioButton.Visible = false;
				threeDButton.Visible = false;
				viewReportButton.Visible = false;
				orderButton.Visible = false;
				toolStripSeparator2.Visible = false;
				toolStripSeparator3.Visible = false;
			}
			else
				if (!Config.ShowAllMaps)
				{
					pwrMapRadioButton.Visible = false;
					abMapRadioButton.Visible = false;
					viewReportButton.Visible = false;
					orderButton.Visible = false;
					toolStripSeparator2.Visible = false;
					toolStripSeparator3.Visible = false;
				}
		}
		
		private void Form_Resize(object sender, EventArgs e)
		{
			imagePictureBox.Size = new System.Drawing.Size(ClientSize.Width, ClientSize.Height - backPanel.Height - toolStrip.Height);
		}
		
		private void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (changed)
			{
				if (fedSelRadioButton.Checked || eyeRightSelRadioButton.Checked || eyeLeftSelRadioButton.Checked)
				{
					e.Cancel = true;
					return;
				}

				DialogResult answer = MessageDlg.Show(Resources.MsgQuestionSaveChanges, Resources.MsgQuestion, MessageBoxButtons.YesNoCancel);
				switch (answer)
				{
					case DialogResult.Cancel:
						e.Cancel = true;
						break;
					case DialogResult.Yes:
						Save();
						break;
				}
			}
		}

		private void Form_FormClosed(object sender, FormClosedEventArgs e)
		{
			CleanUpFiles();
			image?.Dispose();
			rxForm?.Dispose();
			if (!dontExitApp)
				Application.Exit();
		}

		private void ThickMapRadioButton_Click(object sender, EventArgs e)
		{
			transpSlider.Enabled = true;
			measure.SelectionMode = Measure.SelMode.ThicknessMap;
		}
		
		private void AbMapRadioButton_Click(object sender, EventArgs e)
		{
			transpSlider.Enabled = true;
			measure.SelectionMode = Measure.SelMode.AberrationsMap;
		}
		
		private void PwrMapRadioButton_Click(object sender, EventArgs e)
		{
			transpSlider.Enabled = true;
			measure.SelectionMode = Measure.SelMode.PowerMap;
		}
		
		private void ThreeDButton_Click(object sender, EventArgs e)
		{
			using (ThreeDViewForm threeDViewForm = new ThreeDViewForm())
				threeDViewForm.ShowDialog(this);
		}
		
		private void SelButton_Click(object sender, EventArgs e)
		{
			if (sender == boxSelRadioButton)
			{
				rightCTHICKLabel.Text = string.Empty;
				leftCTHICKLabel.Text = string.Empty;
				rightCTHNPLabel.Text = string.Empty;
				leftCTHNPLabel.Text = string.Empty;
				rightWEIGHTLabel.Text = string.Empty;
				leftWEIGHTLabel.Text = string.Empty;
				rightGBASEXLabel.Text = string.Empty;
				leftGBASEXLabel.Text = string.Empty;
				rightFRNTLabel.Text = string.Empty;
				leftFRNTLabel.Text = string.Empty;
				saveButton.Enabled = saveEnabled;
				orderButton.Enabled = saveEnabled;
				viewReportButton.Enabled = saveEnabled;
				threeDButton.Enabled = saveEnabled;
				fedSelRadioButton.Enabled = true;
				eyeRightSelRadioButton.Enabled = true;
				eyeLeftSelRadioButton.Enabled = true;
				frameButton.Enabled = true;
				valuesButton.Enabled = true;
				pantoButton.Enabled = true;
				ztiltButton.Enabled = true;
				rxButton.Enabled = true;
				abMapRadioButton.Enabled = false;
				thickMapRadioButton.Enabled = false;
				pwrMapRadioButton.Enabled = false;
				lensThicknessRadioButton.Enabled = false;
				areaModelRadioButton.Enabled = false;
				transpSlider.Enabled = false;
				viewReportButton.Enabled = false;
				threeDButton.Enabled = false;
				
				if (boxSelRadioButton.Checked)
				{
					eyeRightSelRadioButton.Checked = false;
					fedSelRadioButton.Checked = false;
					eyeLeftSelRadioButton.Checked = false;
					abMapRadioButton.Checked = false;
					thickMapRadioButton.Checked = false;
					pwrMapRadioButton.Checked = false;
					measure.SelectionMode = Measure.SelMode.Box;
				}
			}
			else
				if (sender == fedSelRadioButton)
				{
					if (fedSelRadioButton.Checked)
					{
						saveButton.Enabled = false;
						orderButton.Enabled = false;
						viewReportButton.Enabled = false;
						threeDButton.Enabled = false;
						eyeRightSelRadioButton.Checked = false;
						boxSelRadioButton.Checked = false;
						eyeLeftSelRadioButton.Checked = false;
						abMapRadioButton.Checked = false;
						thickMapRadioButton.Checked = false;
						pwrMapRadioButton.Checked = false;
						measure.SelectionMode = Measure.SelMode.Fed;
					}
				}
				else
					if (sender == eyeRightSelRadioButton)
					{
						if (eyeRightSelRadioButton.Checked)
						{
							fedSelRadioButton.Enabled = false;
							frameButton.Enabled = false;
							valuesButton.Enabled = false;
							pantoButton.Enabled = false;
							ztiltButton.Enabled = false;
							rxButton.Enabled = false;
							saveButton.Enabled = false;
							orderButton.Enabled = false;
							viewReportButton.Enabled = false;
							threeDButton.Enabled = false;
							boxSelRadioButton.Checked = false;
							fedSelRadioButton.Checked = false;
							eyeLeftSelRadioButton.Checked = false;
							abMapRadioButton.Checked = false;
							thickMapRadioButton.Checked = false;
							pwrMapRadioButton.Checked = false;
							measure.SelectionMode = Measure.SelMode.RightEye;
						}
					}
					else
						if (sender == eyeLeftSelRadioButton)
						{
							if (eyeLeftSelRadioButton.Checked)
							{
								fedSelRadioButton.Enabled = false;
								frameButton.Enabled = false;
								valuesButton.Enabled = false;
								pantoButton.Enabled = false;
								ztiltButton.Enabled = false;
								rxButton.Enabled = false;
								saveButton.Enabled = false;
								orderButton.Enabled = false;
								viewReportButton.Enabled = false;
								threeDButton.Enabled = false;
								eyeRightSelRadioButton.Checked = false;
								boxSelRadioButton.Checked = false;
								fedSelRadioButton.Checked = false;
								abMapRadioButton.Checked = false;
								thickMapRadioButton.Checked = false;
								pwrMapRadioButton.Checked = false;
								measure.SelectionMode = Measure.SelMode.LeftEye;
							}
						}
			
			measurePanel.Visible = true;
			measurePanel.BringToFront();
			rxPanel.Visible = false;
			rxPanel.SendToBack();
		}

		private void FrameButton_Click(object sender, EventArgs e)
		{
			using (ShapeForm shapeForm = new ShapeForm())
			{
				shapeForm.ShapeName = shapeName;
				if (shapeForm.ShowDialog(this) == DialogResult.OK)
				{
					shapeName = shapeForm.ShapeName;
					shapeFileName = shapeForm.ShapeFileName;
					using (OMAReader omaR = new OMAReader(shapeFileName))
					using (FrameShape frameShape = new FrameShape())
					{
						frameShape.Radius = omaR.Values[0].R;
						frameShape.Angles = omaR.Values[0].A;
						frameShape.Box = new SizeD(measure.RightHBOX, measure.RightVBOX);
						OMAWriter omaW = new OMAWriter { R = frameShape.RadiusEven };
						traceData = omaW.ToCSV();
					}
					DrawFrameTrace();
					measure.Invalidate();
				}
			}
		}
		
		private void ValuesButton_Click(object sender, EventArgs e)
		{
			using (ValuesForm valuesForm = new ValuesForm(markers))
			{
				valuesForm.Bvd = measure.Bvd;
				valuesForm.Rvd = measure.Rvd;
				valuesForm.Panto = measure.Panto;
				valuesForm.PantoImage = pantoImage;
				valuesForm.ZTilt = measure.ZTilt;
				valuesForm.ZTiltImage = ztiltImage;
				valuesForm.ValuesChanged += OnValuesFormChanged;
				valuesForm.ShowDialog();
			}
		}
		
		private void SaveButton_Click(object sender, EventArgs e)
		{
			Save();
		}
		
		private void WarningsButton_Click(object sender, EventArgs e)
		{
			StringBuilder sb = new StringBuilder();
			foreach (GenericData<WarningEnum> warning in warningList)
				sb.AppendLine(warning.Text);
			MessageDlg.Show(sb.ToString(), Resources.MsgInformation, MessageBoxButtons.OK);
		}
		
		private void PantoButton_Click(object sender, EventArgs e)
		{
			Bitmap clonedPantoImage = null;
			
			if (pantoImage == null)
			{
				if (Config.WorkingMode == WorkingModeEnum.Mobile)
				{
					using (MobileForm mobileForm = new MobileForm(MeasureTypeEnum.Panto))
					{
						if (mobileForm.ShowDialog(this) == DialogResult.OK)
						{
							clonedPantoImage = mobileForm.SelectedImage;
							pantoImageTag = mobileForm.ImageTagInfo;
						}
					}
				}
				else
					if (CoreLib.Video.DsDevices.NumberOfVideoCaptureDevices > 0)
					{
						using (CaptureForm captureForm = new CaptureForm(AngleTypeEnum.Panto, true, false))
						{
							if (captureForm.ShowDialog(this) == DialogResult.OK)
								clonedPantoImage = captureForm.Image.Clone() as Bitmap;
						}
					}
			}
			else
				clonedPantoImage = new Bitmap(pantoImage);

			if (clonedPantoImage != null)
			{
				using (AngleForm angleForm = new AngleForm(new Bitmap(clonedPantoImage), AngleTypeEnum.Panto, measure.Panto, markers, true))
				{
					angleForm.RetakeEvent += OnRetake;
					if (angleForm.ShowDialog(this) == DialogResult.OK)
					{
						double pantoValue = angleForm.Angle;
						measure.Panto = pantoValue;
						pantoLabel.Text = string.Format("{0}°", pantoValue);
						pantoImage?.Dispose();
						pantoImage = new Bitmap(clonedPantoImage);
					}
				}
				clonedPantoImage?.Dispose();
			}
		}
    }
}
